/*
 * Models a SCIM PATCH request, a list of operations each with an op, a path and a raw JSON value.
 * PatchOperations.GetValue turns one operation into a new T with only the addressed field set,
 * using reflection over public instance fields. Without a field name, the whole value is
 * deserialized as T. A plain name sets that field. "name.sub" creates the field's class and sets
 * one sub-field. A filtered name such as an attribute followed by a bracketed eq filter builds a
 * one-element array whose item also receives the filter's field and value. Any exception,
 * including the method's own ArgumentExceptions, is swallowed, and default(T) is returned.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Web;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace CyviRel.Web.Service.Structs.Scim
{
	public class PatchRequest<T>
		where T : new()
	{
		public string[] schemas;
		public List<PatchOperations<T>> Operations;

		public PatchRequest()
		{
			// Every request carries only the PatchOp message URN.
			this.schemas = new string[] { "urn:ietf:params:scim:api:messages:2.0:PatchOp" };
			this.Operations = new List<PatchOperations<T>>();
		}
	}

	public class PatchOperations<T>
		where T : new()
	{
		public string op;
		public string path;
		public object value;

		private static Regex arrayPath = new System.Text.RegularExpressions.Regex(@"^(\S+\[.+\])$");

		public T GetValue(string fieldName = null)
		{
			T patchValue;
			try
			{
				Type type = typeof(T);
				patchValue = new T();
				// IgnoreCase lets "UserName" in a path match a field declared as "userName".
				BindingFlags fields = BindingFlags.Public | BindingFlags.IgnoreCase | BindingFlags.Instance;
				if (!String.IsNullOrEmpty(fieldName))
				{

					// Splitting on '.' means the first segment names the field and the second, if
					// present, a sub-field; a dot inside a bracketed filter would split the filter
					// itself.
					var path = fieldName.Split('.');
					var field = type.GetField(path.First(), fields);
					object item = null;

					// check for subpath
					if (field == null)
					{
						// Only reached when the first segment is not a plain field name, so it is
						// tried as a filtered array path.
						var match = PatchOperations<T>.arrayPath.Match(path.First());
						if(match.Success)
						{
							var filter = ScimFilter.GetFilter(match.Groups[1].Value);

							// An unknown array attribute makes field null, so the next line
							// throws, and the catch returns default(T).
							field = type.GetField(filter.field, fields);
							type = field.FieldType;

							// Only eq is accepted; a filter with no sub-filter gives null, which
							// also fails this test and throws.
							if (filter.subFilter?.oper != "eq")
								throw new ArgumentException("Sub-attribute operator not supported.");

							if (field != null)
							{
								var itemType = type.GetElementType();
								object arrayItem = null;

								// Builds a new one-element array of the field's type, so the
								// patched field holds just this one item.
								var array = (Array)Activator.CreateInstance(type, 1);
								item = array;

								if (path.Length == 2)
								{
									// When the value is a JSON array, only its first element's
									// "value" member is used, as text.
									if (this.value.GetType() == typeof(JArray))
									{
										this.value = ((JArray)value)[0]["value"].ToString();
									}

									arrayItem = Activator.CreateInstance(itemType);
									arrayItem.GetType().GetField(path[1], fields).SetValue(arrayItem, this.value);
								}
								else
								{
									if (this.value.GetType() == typeof(JArray))
									{
										this.value = ((JArray)value)[0].ToString();
									}

									var valueType = this.value.GetType();
									if (
										valueType.IsPrimitive ||
										(valueType == typeof(string) && valueType == typeof(decimal))
									)
									{
										// A primitive value cannot stand for a whole array item,
										// so it is rejected here.
										throw new ArgumentException("Could not handle primitive subattribute.");
									}

									// The value's JSON text is parsed as one array item.
									arrayItem = JsonConvert.DeserializeObject(this.value.ToString(), itemType);
								}

								var patchFilter = filter.subFilter;
								// The filter's field and value are copied onto the item. For
								// example, if the path filters an array on type eq "work" and ends
								// in ".value" with value "x", the item gets value "x" and type
								// "work".
								arrayItem.GetType().GetField(patchFilter.field, fields).SetValue(arrayItem, patchFilter.value);

								array.SetValue(arrayItem, 0);
							}
						}
					}
					else if (path.Length == 2)
					{
						// if a field is given, the patched value must be a String
						// or anything that can be directly given to field.SetValue
						type = field.FieldType;
						// Value types are rejected because a sub-field can only be set on a class
						// instance.
						if (!type.IsClass)
							throw new ArgumentException();

						// if the field given in request is e.g. emails[type] and
						// the current value is an array, then we pick the "value"
						// -key of the first one, since the given value is the
						// "value", only the attribute object accepts it
						if (this.value.GetType() == typeof(JArray))
						{
							this.value = ((JArray)value)[0]["value"].ToString();
						}

						// The new instance has only the named sub-field set; its other fields keep
						// their defaults.
						item = Activator.CreateInstance(type);
						type.GetField(path[1], fields).SetValue(item, this.value);
					}
					else
					{
						var fieldType = field.FieldType;
						// For a scalar field, a JSON array such as [{"value":"x"}] is reduced to
						// the string "x".
						if((fieldType.IsPrimitive || fieldType == typeof(string) || fieldType == typeof(decimal)) && this.value.GetType() == typeof(JArray))
						{
							this.value = ((JArray)value)[0]["value"].ToString();
						}

						var valueType = this.value.GetType();
						// Scalars are assigned as they are; anything else is parsed again from its
						// JSON text as the field's type.
						item = valueType.IsPrimitive || valueType == typeof(string) || valueType == typeof(decimal) ? 
							this.value : JsonConvert.DeserializeObject(this.value.ToString(), field.FieldType);
					}

					// The ArgumentException below is thrown inside the try, so it also ends in the
					// catch and gives default(T).
					if (field != null)
						field.SetValue(patchValue, item);
					else
						throw new ArgumentException("Given attribute not existing: " + fieldName);
				}
				else
				{
					// if no field is given, the patched value must be something
					// that can be serialized to T
					patchValue = JsonConvert.DeserializeObject<T>(this.value.ToString());
				}
			}
			catch
			{
				// Any failure gives default(T), null for a class T, so callers cannot tell a bad
				// path from a bad value.
				patchValue = default(T);
			}

			return patchValue;
		}
	}
}
