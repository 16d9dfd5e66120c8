/*
 * Reads a text file of directives into groups of named values, keyed by storage type and
 * namespace, then writes each group to the vault's named value storage. "#StorageType: X" and
 * "#Namespace: Y" lines set the current state that later "#Value: name" lines use, so they must
 * come first. Each value takes the lines that follow it as its text. Without overwrite, names
 * already in the vault are dropped before writing. Parse errors throw ApplicationException with
 * the file name and line number.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using CyviRelAPI;

namespace CyviRel.Extensibility.Applications
{
	public class ApplicationUtilities
	{
		/// <summary>
		/// Import keys (name + string value) into the vault's named value storage.
		/// </summary>
		/// <param name="vault">Vault used for storing the values.</param>
		/// <param name="fileName">File to load the values from.</param>
		/// <param name="overwriteExistingKeys">True to overwrite the existing value for a key, false to import only keys that do not exist yet.</param>
		public static void ImportNamedValues(Vault vault, string fileName, bool overwriteExistingKeys)
		{
			// Values are grouped per (storage type, namespace) so that each group is written with
			// one SetNamedValues call.
			Dictionary<Tuple<MFNamedValueType, string>, NamedValues> importValues = new Dictionary<Tuple<MFNamedValueType, string>, NamedValues>();
			using (StreamReader reader = File.OpenText(fileName))
			{
				int lineNumber = 0;
				string ns = "";
				// Zero stands for "not set yet", so a #Value line before any #StorageType throws.
				MFNamedValueType storageType = 0;
				while (!reader.EndOfStream)
				{
					string line = reader.ReadLine();
					lineNumber++;
					line = line.Trim();
					if (string.IsNullOrWhiteSpace(line) || line.StartsWith("##") || line == "#")
					{
						continue;
					}
					if (line.StartsWith("#"))
					{
						var split = line.Split(new char[] { ':' });
						// Exactly one colon is required, so a line such as "#Value: a:b" throws a
						// parse error.
						if (split == null || split.Count() != 2)
						{
							throw new System.ApplicationException(string.Format("{0} ({1}): error: parse error ('{2}').", fileName, lineNumber, line));
						}

						string directive = split[0].Trim();
						string directiveValue = split[1].Trim();
						switch (directive)
						{
							case "#StorageType":
								// Enum.Parse throws when the text is not a member name or number
								// of MFNamedValueType.
								storageType = (MFNamedValueType)Enum.Parse(typeof(MFNamedValueType), directiveValue);
								break;
							case "#Namespace":
								ns = directiveValue;
								break;
							case "#Value":
								if (string.IsNullOrWhiteSpace(ns) == true)
								{
									throw new System.ApplicationException(string.Format("{0} ({1}): error: namespace is not set.", fileName, lineNumber));

								}
								if (storageType == 0)
								{
									throw new System.ApplicationException(string.Format("{0} ({1}): error: value type is not set.", fileName, lineNumber));
								}

								// read until the next line starting with '#'
								string data = "";
								var key = new Tuple<MFNamedValueType, string>(storageType, ns);
								NamedValues values = null;
								importValues.TryGetValue(key, out values);
								if (values == null)
								{

									// in case this is new, create NamedValues into importValues
									values = new NamedValues();
									importValues.Add(key, values);
								}
								// Body lines are kept untrimmed and joined with
								// Environment.NewLine. The body stops at end of file or at a line
								// whose first character is '#'. For example, "hello" then "world"
								// gives "hello" + NewLine + "world".
								while (reader.EndOfStream == false && reader.Peek() != '#')
								{
									string lineIn = reader.ReadLine();
									lineNumber++;
									if (string.IsNullOrEmpty(data) == false)
									{
										data += System.Environment.NewLine + lineIn;
									}
									else
									{
										data += lineIn;
									}
								}
								values.set_Value(directiveValue, data);
								break;
							// Unknown directives are ignored.
							default:
								break;
						}
					}
					else
					{
						// Any line outside a value body that is not a directive is an error.
						throw new System.ApplicationException(string.Format("{0} ({1}): error: parse error ('{2}').", fileName, lineNumber, line));
					}
				}
			}
			if (overwriteExistingKeys == false)
			{
				Dictionary<Tuple<MFNamedValueType, string>, NamedValues> newKeys = new Dictionary<Tuple<MFNamedValueType, string>, NamedValues>();
				foreach (var pair in importValues)
				{
					var vaultValues = vault.NamedValueStorageOperations.GetNamedValues(pair.Key.Item1, pair.Key.Item2);

					NamedValues diff = new NamedValues();
					foreach (string name in pair.Value.Names)
					{
						// Only names absent from the vault are kept. A namespace whose names all
						// exist still gets an empty set written.
						if (vaultValues.Contains(name) == false)
						{
							diff.set_Value(name, pair.Value.get_Value(name));
						}
					}
					newKeys.Add(pair.Key, diff);
				}
				importValues = newKeys;
			}
			foreach (var pair in importValues)
			{
				vault.NamedValueStorageOperations.SetNamedValues(pair.Key.Item1, pair.Key.Item2, pair.Value);
			}
		}
	}
}
