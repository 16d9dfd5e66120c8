using System;

namespace CyviRel.ExternalConnectorHost.RepositoryConnectorHosting
{
	/// <summary>
	/// Holds a repository icon name and related byte array containing all the data.
	/// </summary>
	public class RepositoryIconBytes
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="RepositoryIconBytes"/> class.
		/// </summary>
		/// <param name="externalRepositoryName">Name of the external repository.</param>
		/// <param name="iconId">The repository icon id as returned by the repository.</param>
		/// <param name="iconBytes">The repository icon bytes as sent by the repository as a response.</param>
		/// <seealso cref="IIconProvider"/>
		public RepositoryIconBytes(string externalRepositoryName, string iconId, byte[] iconBytes)
		{
			// Values are stored as given; the byte array is not copied, so later changes to it
			// show through Icon.
			this.ExternalRepositoryName = externalRepositoryName;
			this.IconId = iconId;
			this.Icon = iconBytes;
		}

		/// <summary>
		/// Gets the name of the external repository related to the icon.
		/// </summary>
		/// <value>
		/// The name of the external repository related to the icon.
		/// </value>
		public string ExternalRepositoryName { get; }

		/// <summary>
		/// Gets the repository icon id as returned by the repository.
		/// </summary>
		/// <value>
		/// The repository icon id as returned by the repository.
		/// </value>
		public string IconId { get; }

		/// <summary>
		/// Gets the repository icon bytes as sent by the repository as a response.
		/// </summary>
		/// <value>
		/// The repository icon bytes as sent by the repository as a response.
		/// </value>
		[System.Diagnostics.CodeAnalysis.SuppressMessage( "Microsoft.Performance", "CA1819:PropertiesShouldNotReturnArrays", Justification = "Byte array is a reasonable format for icon data." )]
		public byte[] Icon { get; }

		/// <summary>
		/// Converts the current instance of <see cref="RepositoryIconBytes"/> to string by using <see cref="ExternalRepositoryName"/> and <see cref="IconId"/>.
		/// </summary>
		/// <returns>
		/// A <see cref="String"/> that represents this instance.
		/// </returns>
		public override string ToString()
		{
            // Yields "<repository name>.<icon id>"; a null part becomes empty, so "repo" with a
            // null id gives "repo.".
            return this.ExternalRepositoryName + "." + this.IconId;
		}
	}

}
