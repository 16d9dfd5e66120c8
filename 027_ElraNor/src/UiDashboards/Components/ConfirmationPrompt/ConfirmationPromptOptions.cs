/*
 * A data contract for a confirmation prompt: title, size, resizability, link and script imports,
 * message text, the Button list and the id of the default button. ToDictionary turns it into a
 * string-keyed dictionary.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using ElraNor.UiDashboards.Components.ConfirmationPrompt;
using Newtonsoft.Json;
using System.Drawing;

namespace ElraNor.UiDashboards.Components.ConfirmationPrompt
{
    /// <summary>
    /// A model for providing the Confirmation Prompt options.
    /// </summary>
    [Serializable]
    [DataContract]
    public class ConfirmationPromptOptions
    {
        [DataMember( Name = "title" )]
        public string Title { get; set; }

        [DataMember(Name = "dimensions")]
        public Size Dimensions { get; set; }

        [DataMember(Name = "resizable")]
        public bool Resizable { get; set; }

        [DataMember(Name = "linkImports")]
        public List<string> LinkImports { get; set; }

        [DataMember(Name = "scriptImports")]
        public List<string> ScriptImports { get; set; }

        [DataMember( Name = "message" )]
        public string Message { get; set; }

        [DataMember( Name = "buttons" )]
        public IEnumerable<Button> Buttons { get; set; }

        [DataMember( Name = "defaultButtonId" )]
        public string DefaultButtonId { get; set; }
        
        public Dictionary<string, object> ToDictionary()
        {
            // Json.NET honours DataContract and DataMember, so the keys are the DataMember names,
            // such as "title" and "buttons". Nested values such as the button list come back as
            // JObject or JArray rather than their original types.
            var json = JsonConvert.SerializeObject( this );
            var returnDictionary =
                JsonConvert.DeserializeObject<Dictionary<string, object>>( json );

            return returnDictionary;
        }
    }
}
