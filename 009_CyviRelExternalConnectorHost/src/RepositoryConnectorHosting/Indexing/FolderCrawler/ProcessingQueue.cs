using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using CyviRel.Extensibility.ExternalRepositories;

namespace CyviRel.ExternalConnectorHost.RepositoryConnectorHosting.Indexing.FolderCrawler
{
	/// <summary>What a folder holds, as the folder crawler walks it.</summary>
	public interface IFolderContentsForIndexing
	{
		FolderContents GetFolderContentsForIndexing(CrawlerFolder folder);
	}

	/// <summary>A folder's subfolders and objects, each list in the crawler's consistent order.</summary>
	public class FolderContents
	{
		public FolderContents(List<CrawlerFolder> folders, List<CrawlerObject> objects)
		{
			this.Folders = folders;
			this.Objects = objects;
		}

		public List<CrawlerFolder> Folders { get; }
		public List<CrawlerObject> Objects { get; }
	}

	/// <summary>A folder on the crawler's way: pending, or processed (opened, its contents queued) while it lies on the path to where the crawler is.</summary>
	public class CrawlerFolder
	{
		public CrawlerFolder(FolderIdentity identity, CrawlerFolder parent, bool processed, double weight)
		{
			this.Identity = identity;
			this.Parent = parent;
			this.Processed = processed;
			this.Weight = weight;
		}

		public FolderIdentity Identity { get; }
		public CrawlerFolder Parent { get; }
		public bool Processed { get; }

		/// <summary>The folder's share of its parent (1 divided among the siblings).</summary>
		public double Weight { get; }

		/// <summary>Orders folders by id, so that a folder's children come in the same order each time.</summary>
		public static IComparer<CrawlerFolder> ConsistentOrderComparer { get; } =
			Comparer<CrawlerFolder>.Create((x, y) => string.CompareOrdinal(x.Identity?.Id, y.Identity?.Id));

		public static CrawlerFolder Root(FolderIdentity identity) => new CrawlerFolder(identity, null, false, 1.0);

		/// <summary>A folder to look for among a folder's children (it equals the child with its id).</summary>
		public static CrawlerFolder Temporary(FolderIdentity identity, CrawlerFolder parent) => new CrawlerFolder(identity, parent, false, 0);

		/// <summary>A pending folder of a position saved before paths were.</summary>
		public static CrawlerFolder Legacy(FolderIdentity identity) => new CrawlerFolder(identity, null, false, 0);

		public CrawlerFolder AsProcessed() => new CrawlerFolder(this.Identity, this.Parent, true, this.Weight);

		public override bool Equals(object obj) => obj is CrawlerFolder other && Equals(this.Identity, other.Identity);

		public override int GetHashCode() => this.Identity?.GetHashCode() ?? 0;
	}

	/// <summary>An object on the crawler's way, with the data the folder listing gave of it.</summary>
	public class CrawlerObject : IComparable<CrawlerObject>
	{
		public CrawlerObject(ObjectVersionData data, CrawlerFolder folder)
		{
			this.Data = data;
			this.Identity = data.Identity;
			this.Folder = folder;
		}

		private CrawlerObject(ObjectVersionIdentity identity)
		{
			this.Identity = identity;
			this.Data = new ObjectVersionData(identity);
		}

		public ObjectVersionIdentity Identity { get; }
		public ObjectVersionData Data { get; }
		public CrawlerFolder Folder { get; }

		/// <summary>A pending object of a position saved before paths were.</summary>
		public static CrawlerObject Legacy(ObjectVersionIdentity identity) => new CrawlerObject(identity);

		/// <summary>Orders objects by type and id.</summary>
		public int CompareTo(CrawlerObject other)
		{
			var byType = string.CompareOrdinal(this.Identity?.Type, other?.Identity?.Type);
			return byType != 0 ? byType : string.CompareOrdinal(this.Identity?.Id, other?.Identity?.Id);
		}
	}

	/// <summary>
	/// What the folder crawler has yet to do: a stack of folders (the processed ones are the path from the root to the
	/// folder it is in, the others are pending, the next one on top) and a queue of the objects of the current folder.
	/// </summary>
	public class ProcessingQueue
	{
		private readonly Stack<CrawlerFolder> folders;
		private readonly Queue<CrawlerObject> objects;

		public ProcessingQueue(int folderStructureVersion)
			: this(folderStructureVersion, new Stack<CrawlerFolder>(), new Queue<CrawlerObject>())
		{
		}

		public ProcessingQueue(int folderStructureVersion, Stack<CrawlerFolder> folders, Queue<CrawlerObject> objects)
		{
			this.StructureVersion = folderStructureVersion;
			this.folders = folders;
			this.objects = objects;
		}

		/// <summary>The version of the positions this queue saves (0: the pending folders and objects; 1 and later: a path).</summary>
		public int StructureVersion { get; }

		public bool ObjectsInQueue => this.objects.Count > 0;

		public bool ItemsInQueue => this.ObjectsInQueue || this.folders.Any(folder => !folder.Processed);

		public void PushFolder(CrawlerFolder folder, CrawlerFolder parent) => this.folders.Push(folder);

		public void PushObject(CrawlerObject crawlerObject) => this.objects.Enqueue(crawlerObject);

		public CrawlerObject PopObject() => this.objects.Dequeue();

		/// <summary>Takes the next pending folder; it stays on the stack, processed, as a step of the path.</summary>
		public bool TryPopFolder(out CrawlerFolder folder)
		{
			this.RemoveProcessedFolders();
			if (this.folders.Count == 0)
			{
				folder = null;
				return false;
			}
			folder = this.folders.Pop();
			this.folders.Push(folder.AsProcessed());
			return true;
		}

		/// <summary>Drops the processed folders on top whose contents are done (no objects left).</summary>
		public void RemoveProcessedFolders()
		{
			if (this.ObjectsInQueue)
				return;
			while (this.folders.Count > 0 && this.folders.Peek().Processed)
				this.folders.Pop();
		}

		public Stack<CrawlerFolder> GetFoldersForPosition() => new Stack<CrawlerFolder>(this.folders.Reverse());

		public Queue<CrawlerObject> GetObjectsForPosition() => new Queue<CrawlerObject>(this.objects);
	}

	/// <summary>
	/// Where the folder crawler is, as a path: from the root through the processed folders to the next item, which is
	/// an object of the last folder or the next folder.
	/// </summary>
	[DataContract]
	public class Path
	{
		public class LastSegment
		{
			public enum Type
			{
				None = 0,
				Folder = 1,
				Object = 2,
			}
		}

		[DataMember(Name = "root")]
		public FolderIdentity Root { get; set; }

		[DataMember(Name = "folders")]
		public List<FolderIdentity> Folders { get; set; } = new List<FolderIdentity>();

		[DataMember(Name = "object", IsRequired = false)]
		public ObjectVersionIdentity Object { get; set; }

		[DataMember(Name = "last")]
		public LastSegment.Type Last { get; set; }

		public static Path Create(Stack<CrawlerFolder> folders, Queue<CrawlerObject> objects)
		{
			var processed = folders.Reverse().Where(folder => folder.Processed).ToList();
			var path = new Path();
			if (objects.Count > 0 && processed.Count > 0)
			{
				path.Root = processed[0].Identity;
				path.Folders = processed.Skip(1).Select(folder => folder.Identity).ToList();
				path.Object = objects.Peek().Identity;
				path.Last = LastSegment.Type.Object;
			}
			else if (folders.Count > 0 && !folders.Peek().Processed)
			{
				var next = folders.Peek();
				path.Root = processed.Count > 0 ? processed[0].Identity : next.Identity;
				path.Folders = processed.Skip(1).Select(folder => folder.Identity).ToList();
				if (processed.Count > 0)
					path.Folders.Add(next.Identity);
				path.Last = LastSegment.Type.Folder;
			}
			return path;
		}

		/// <summary>The folders below the root, down to the last folder of the path.</summary>
		public IEnumerable<FolderIdentity> GetFoldersExceptRoot() => this.Folders ?? Enumerable.Empty<FolderIdentity>();

		/// <summary>What the path ends in, and its identity.</summary>
		public LastSegment.Type GetLastSegment(out Identity identity)
		{
			identity = this.Last == LastSegment.Type.Object ? (Identity)this.Object : this.Folders?.LastOrDefault() ?? this.Root;
			return this.Last;
		}
	}
}
