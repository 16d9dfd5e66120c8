/*
 * Immutable record of an uploaded file: an id, a file name and its content as a string, with Type
 * telling whether Content is plain text, Base64-encoded text or undefined.
 */
using System;

namespace ElraNor
{
    public class FileUpload
    {
        public string Id { get; }
        public string FileName { get; }
        public string Content { get; }
        public enum ContentType
        {
            Undefined,
            PlainText,
            /// <summary>
            /// Base64 encoded text.
            /// </summary>
            Base64Encoded
        }
        public ContentType Type { get; }

        public FileUpload(string id, string name, string content, ContentType type)
        {
            this.Id = id;
            this.FileName = name;
            this.Content = content;
            this.Type = type;
        }
    
    }

   
}
