/*
 * Carries one value list item between the API and the service as a serializable object with public
 * fields. The constructor copies the item's fields, derives HasIcon and HasAutomaticPermission
 * from null checks and wraps the ACL. ToMFType builds a fresh API item from a subset of those
 * fields, and ParseCollection maps a whole collection through the constructor.
 */
using CyviRelAPI;
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace CyviRel.Web.Service.Structs
{

        [System.SerializableAttribute()]
        public class ValueListItem
        {
            /// <summary>
            /// Display value of a lookup.
            /// </summary>
            public string Name;

            /// <summary>
            /// Value Identifier.
            /// </summary>
            public int ID;

            /// <summary>
            /// Parent Identifier.
            /// </summary>
            public int ParentID;

            public int OwnerID;

			public bool HasParent;

            [DefaultValue(false)]
            public bool HasOwner;

            public int ValueListID;

            public string DisplayID;

            public AccessControlList ACLForObjects;

            public Array Icon; 
            
            public bool HasIcon;

            [DefaultValue(false)]
            public bool HasAutomaticPermission;

            [DefaultValue(false)]
            public bool IsDeleted;

            public string ExternalRepositoryName;

            public string ExternalRepositoryObjectID;

            public string ItemGUID;

            public ValueListItem(CyviRelAPI.ValueListItem item, CyviRelAPI.Vault currentVault)
            {
                this.Name = item.Name;
                this.ID = item.ID;
                this.ParentID = item.ParentID;
                this.OwnerID = item.OwnerID;
				this.HasParent = item.HasParent;
                this.HasOwner = item.HasOwner;
				this.ValueListID = item.ValueListID;
                this.DisplayID = item.DisplayID;
                this.Icon = item.Icon;
                // HasIcon only records whether the API returned an icon array; an empty but
                // non-null array still counts as having one.
                this.HasIcon = (item.Icon != null);
                this.IsDeleted = item.Deleted;
                this.ExternalRepositoryName = item.ExternalRepositoryName;
                this.ExternalRepositoryObjectID = item.ExternalRepositoryObjectID;
                this.ItemGUID = item.ItemGUID;

                // Only the presence of automatic permissions is kept, not the permissions
                // themselves, so HasAutomaticPermission stays false when they are null.
                if (item.AutomaticPermissionsForObjects != null)
                    HasAutomaticPermission = true;

                // Without an ACL on the item, ACLForObjects stays null, and ToMFType then sets
                // null on the new item too.
                if (item.ACLForObjects != null)
                    ACLForObjects = new AccessControlList(item.ACLForObjects);
            }

            public void UpdateAutomaticPermissionFlag(CyviRelAPI.Vault currentVault, CyviRelAPI.PropertyDef propertyDef)
            {
            }

            public ValueListItem()
            {
            }

            /// <summary>
            /// Convert this to a custom native MFiles object
            /// </summary>
            public CyviRelAPI.ValueListItem ToMFType()
            {
                // Only identity, hierarchy, value list and external repository fields plus the ACL
                // are written back; DisplayID, Icon, IsDeleted, ItemGUID and
                // HasAutomaticPermission are not set on the new item.
                CyviRelAPI.ValueListItem item = new CyviRelAPI.ValueListItem();

                item.Name = this.Name;
                item.ID = this.ID;
                item.ParentID = this.ParentID;
                item.OwnerID = this.OwnerID;
                item.HasParent = this.HasParent;
                item.HasOwner = this.HasOwner;
                item.ValueListID = this.ValueListID;
                item.ExternalRepositoryName = this.ExternalRepositoryName;
                item.ExternalRepositoryObjectID = this.ExternalRepositoryObjectID;

                if (this.ACLForObjects != null)
                {
                    // The ACL is rebuilt only from the access control entries of the wrapper's
                    // custom component.
                    item.ACLForObjects = AccessControlEntry.ParseCollection(this.ACLForObjects.CustomComponent.AccessControlEntries);
                }
                else
                {
                    item.ACLForObjects = null;
                }
                return item;
            }

            /// <summary>
            /// Items are converted in enumeration order, the vault is only forwarded to each
            /// constructor, and an empty collection gives an empty array.
            /// </summary>
            public static ValueListItem[] ParseCollection(CyviRelAPI.ValueListItems values, CyviRelAPI.Vault currentVault)
            {
                List<ValueListItem> ret = new List<ValueListItem>();

                foreach (CyviRelAPI.ValueListItem val in values)
                {
                    ret.Add(new ValueListItem(val, currentVault));
                }

                return ret.ToArray();
            }
        }
}
