/*
 * Rebuilds a structured 'Before Return View' settings object from a compact JSON value, as the
 * reverse direction of a mapping whose forward converter Invert returns. ConvertValue first
 * prefers a saved "-Original" object stored beside the source property. Failing that, it reads the
 * target token, either an integer or an array of integers, maps it to a trigger mode plus a view
 * list, and overwrites the target property with the serialized node. The vault given to the
 * constructor is kept so that Invert can pass it on.
 */
using CyviRel.VAF.Configuration;
using CyviRel.VAF.Configuration.JsonMapping;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Linq;

namespace ElraNor.Schema.VaultSettings.Views.BeforeReturnViewTriggering
{
    /// <summary>
    /// Converter that will produce view settings for the 'Before Return View' triggering node.
    /// </summary>
    public class BeforeReturnViewReverseConverter : IJsonValueConverter
    {
        /// <summary>
        /// Connected vault
        /// </summary>
        public CyviRelAPI.Vault Vault { get; private set; }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="vault"> Connected vault </param>
        public BeforeReturnViewReverseConverter(CyviRelAPI.Vault vault)
        {
            // Checking arguments.
            if (vault is null)
            { throw new ArgumentNullException(nameof(vault)); }

            // Store connection.
            this.Vault = vault;
        }

        /// <summary>
        /// Converts to and from the source and target schemas.
        /// </summary>
        /// <param name="sourceValue">JSON source value.</param>
        /// <param name="targetValue">JSON target value.</param>
        public void ConvertValue
        (
            JToken sourceValue,
            JToken targetValue
        )
        {
            // Both tokens must be property values inside JSON objects, since these casts throw on
            // any other shape.
            JProperty targetNode = (JProperty)targetValue.Parent;
            JObject targetParent = (JObject)targetNode.Parent;

            JProperty sourceNode = (JProperty)sourceValue.Parent;
            JObject sourceParent = (JObject)sourceNode.Parent;

            // For a source property named "views", the key looked up is "views-Original". A value
            // there that is not an object is ignored.
            JToken originalProperty = sourceParent[sourceNode.Name + "-Original"];
            if ((originalProperty != null) && (originalProperty.Type == JTokenType.Object))
            {
                // Copying the saved object back restores the full settings as they were, so none
                // of the rebuilding below runs.
                targetParent[targetNode.Name] = originalProperty;
                return;
            }

            // Handle settings creation.
            BeforeReturnViewTriggeringNode settingsNode = new BeforeReturnViewTriggeringNode();
            {
                // A token that is neither an integer nor an array leaves the node as newly
                // constructed.
                if(targetValue.Type == JTokenType.Integer)
                {
                    settingsNode = new BeforeReturnViewTriggeringNode();
                    int settingValue = targetValue.Value<int>();
                    // A value of -1 means Never. Any other integer, such as 42, gives
                    // SpecificViews with only view 42.
                    if(settingValue == -1)
                    {
                        settingsNode.Mode = BeforeReturnViewTriggerMode.Never;
                    }
                    else
                    {
                        settingsNode.Mode = BeforeReturnViewTriggerMode.SpecificViews;
                        settingsNode.SpecificViews.Clear();
                        settingsNode.SpecificViews.Add(settingValue);
                    }
                }
                else if(targetValue.Type == JTokenType.Array)
                {
                    JArray arrayNode = (JArray)targetValue;
                    if(arrayNode.Count < 1)
                    {
                        // An empty array means the trigger fires for every view.
                        settingsNode.Mode = BeforeReturnViewTriggerMode.Always;
                    }
                    else
                    {
                        List<MFIdentifier> viewsList = new List<MFIdentifier>();
                        foreach (JToken subNode in arrayNode.Values()) 
                        {
                            // Entries that are not integers are skipped without error.
                            if (subNode.Type == JTokenType.Integer)
                            {
                                viewsList.Add(subNode.Value<int>());
                            }
                        }

                        settingsNode.Mode = BeforeReturnViewTriggerMode.SpecificViews;
                        // Only a leading -1 switches the mode to Never, and the remaining views
                        // are kept. For example, [-1, 5, 7] gives Never with views 5 and 7, while
                        // [5, -1] stays SpecificViews with 5 and -1.
                        if (viewsList.Count > 0 && viewsList[0].ID == -1) 
                        {
                            settingsNode.Mode = BeforeReturnViewTriggerMode.Never;
                            viewsList.RemoveAt(0);
                        }
                        
                        // The list is cleared first so that it holds only the parsed views.
                        settingsNode.SpecificViews.Clear();
                        settingsNode.SpecificViews.AddRange(viewsList);
                    }
                }
            }

            // Store to target.
            targetParent[targetNode.Name] = JObject.FromObject(settingsNode);
        }

        /// <summary>
        /// Converter for the inverted mapping.
        /// </summary>
        /// <returns> Inverted converter </returns>
        public IJsonValueConverter Invert()
        {
            return new BeforeReturnViewConverter(this.Vault);
        }
    }
}
