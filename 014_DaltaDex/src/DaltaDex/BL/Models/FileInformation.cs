using System;
using System.Linq;

namespace DaltaDex.BL.Models
{
    // https://learn.microsoft.com/en-us/microsoft-365/cloud-storage-partner-program/rest/files/checkfileinfo
    public class FileInformation
    {
        // This is the file name to show in the resulting view. It must include the file extension.
        // For example, “secretPasswords.txt”. This property is required.
        public string BaseFileName { get; set; }
        /// <summary>
        /// Holds the leading dot, for example ".docx", and BaseFileName is built from it.
        /// </summary>
        public string FileExtension { get; set; }
        
        // This is the size of the file in bytes, expressed as a long, a 64 - bit signed integer.
        // This value must be zero or greater. This property is required.
        public long Size { get; set; }
        
        // A string value uniquely identifying the current version of the file specified 
        public string Version { get; set; }

        // This is a string value uniquely identifying the owner of the file.
        // In non-enterprise scenarios, this could be an apps - defined unique identifier.
        // This property is required.
        public string OwnerId { get; set; }

        // This is the string identifier of the user currently accessing the file. 
        // In non - enterprise scenarios, this is an app - defined unique identifier.
        public string UserId { get; set; }

        // This property should contain a string value showing the displayable name of the user.
        // If provided, this property will be displayed in client's as the name of the user accessing the file.
        // This helps provide better context for file access auditing.In non - enterprise scenarios,
        // this could be as simple as the user's name and e-mail address.
        public string UserFriendlyName { get; set; }

        // [EDU] -  Add license check "true (boolean)"
        // The application must provide license information to LicensedWordAPEditing to make sure the appropriate user is
        // authenticated to use the app.The license is passed in a query parameter specified in CheckFileInfo property.
        // It contains a LicenseCheckForEditAppId and LicenseCheckForEditFileId. The client will use these properties to create
        // the license check and build a URL for the host to redirect to perform that check.
        public bool LicenseCheckForEditIsEnabled { get; set; }


        // [EDU] -  Add license check "true (boolean)"
        // This indicates that the user is an educational institution user. This is passed to Office, and determines if we show
        // watermarks on the document.
        public bool IsEduUser { get; set; }
        

        //  This property indicates if the WOPI client supports locks.If false, the WOPI client will rely
        // on last - save-wins when updating files, and clients shouldn’t set this property to false.
        // If false, the WOPI client will ignore the SupportsUpdate and UserCanWrite properties.
        public bool SupportsLocks { get; set; }

        //  This property indicates if the WOPI client supports updating files through PutFile.
        // If not, UserCanWrite should be false and the WOPI client will ignore it.
        // We recommend that all WOPI clients support locking and updating files.
        public bool SupportsUpdate { get; set; }

        // This indicates the WOPI client supports the ecosystem and bootstrapper.
        public bool SupportsEcosystem { get; set; }

        // [EDU] -  Add license check "URL of the host page."
        // This is needed when the WOPI server is checking the license and passing the license info not as query strings but
        // as the Cookies.
        public string HostEditUrl { get; set; }

        // This property should be true if the user has permission to modify the file,
        // and false if the user has only viewing privileges.
        public bool UserCanWrite { get; set; }

        // This indicates if the file should be opened in read - only mode in the WOPI client.
        public bool ReadOnly { get; set; }

        // This property indicates that the user cannot write changes to relative targets
        // (please see documentation on PUT_RELATIVE for additional details).
        public bool UserCanNotWriteRelative { get; set; }



        // This is the text to put on a link back to the file's container or library.
        // If provided in conjunction with the BreadcrumbBrandUrl property,
        // clients may display a Breadcrumb control in the upper-right corner of their user interface.
        // In non-enterprise scenarios, this could be as simple as “My Windows Box!”.
        public string BreadcrumbBrandName { get; set; }


        // This is the URL of the library that contains the file.
        // If provided in conjunction with the BreadcrumbBrandName property,
        // clients may display a Breadcrumb control in the upper-right corner of their user interface.
        public string BreadcrumbBrandUrl { get; set; }


        // [EDU] -  Add license check "The WOPI origin to use in calls to window.postMessage(...)"
        // Some applications need to communicate with their hosts using window.postMessage(...).
        // This property allows them to know which domain is allowed to view those messages if
        // a third party is allowed to put the page on their website. The event key for the postmessage is Office_Origin.
        public string PostMessageOrigin { get; set; } 
        
        // This is true if WOPI clients should listen for doc change notifications from WOPI hosts. "Doc_ModifiedByUser" is
        // used as the event key for the post message.
        public bool EditNotificationPostMessage { get; set; } 
    }
}
