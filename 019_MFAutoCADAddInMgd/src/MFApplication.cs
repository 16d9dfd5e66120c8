/*
 * Adds a ribbon tab to AutoCAD whose buttons send command strings to the active drawing.
 * Initialize reads the installed client's version and drive letter, loads a resource library for
 * icons, and records the vault connection names; if the client cannot be created, it returns
 * without setting anything else up. CreateRibbon builds the tab either at once or later from the
 * ItemInitialized or WSCURRENT-change handlers, and its tab Id check makes repeat calls add
 * nothing. Each button's parameter comes from GetCommandString plus, for open and save, a vault
 * index, and CommandHandler sends it when the button is clicked.
 */
#region Using Directives
using System;
using System.IO;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Resources;
using System.Reflection;
using System.Windows;
using Autodesk.Windows;
using CyviRelAPI;
using CyviRelAPI.Extensions;
using CyviRel.Common;
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.Runtime;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.Colors;
using Autodesk.AutoCAD.EditorInput;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Windows;
using Autodesk.AutoCAD.Internal.Windows; 
using ADWInternal = Autodesk.AutoCAD.Internal.Windows;
using WF = System.Windows.Forms;
using adWin = Autodesk.AutoCAD.Windows;
using adInt = Autodesk.AutoCAD.Internal;
using Autodesk.AutoCAD.Ribbon;
using System.Windows.Interop;
using Autodesk.AutoCAD.Internal;
#endregion

namespace MFAutoCADAddInMgd
{
	public class MFApplication : IExtensionApplication
	{
		#region Command names 

		/// <summary>
		/// Base command names; GetCommandString joins each with the client version, so the command
		/// sent matches the installed version.
		/// </summary>
		string m_szCMD_OPEN = "MFI_OPEN";
		string m_szCMD_SAVEAS = "MFI_SAVEAS";
		string m_szCMD_EXPLORE = "MFI_EXPLORE";
		string m_szCMD_CHECKOUT = "MFI_CHECKOUT";
		string m_szCMD_CHECKIN = "MFI_CHECKIN";
		string m_szCMD_UNDOCHECKOUT = "MFI_UNDOCHECKOUT";
		string m_szCMD_FIELD = "MFI_FIELD";
		string m_szCMD_PROPERTIES = "MFI_PROPERTIES";

		#endregion

		#region Member variables
		MFilesClientApplication m_mfclient;
		MFResourceManager m_resman;
		/// <summary>
		/// Set in Initialize; when true, the drive letter is appended to the tab title.
		/// </summary>
		bool m_bMultipleMFilesVersionsInstalled;
		/// <summary>
		/// Version-specific tab Id, which CreateRibbon's FindTab and RemoveRibbon use to find this
		/// add-in's tab.
		/// </summary>
		string m_szTabID;
		string m_szDriveLetter;
		string m_szTabName;
		/// <summary>
		/// Vault names in the order GetVaultConnections returns them; a name's position is the
		/// index that open and save append to their command strings.
		/// </summary>
		ArrayList m_arrVaultConnections;
		/// <summary>
		/// Module handle of the resource library loaded in Initialize; LoadIcon reads every icon
		/// from it.
		/// </summary>
		IntPtr m_hMFRes2;
		string m_szMFVersion;
		/// <summary>
		/// Client version with dots turned into underscores, e.g. "1.2" becomes "1_2"; used in the
		/// command strings and the tab Id.
		/// </summary>
		string m_szMFVersionWithUnderscores;
		#endregion

		#region Resource IDs

		/// <summary>
		/// IDS_ values are string IDs read through GetResString; IDI_ values are icon IDs read from
		/// m_hMFRes2 through LoadIcon.
		/// </summary>
		private const int IDS_OFFICE_MENUCMD_MFILES_MAIN_MENU = 27090;
		private const int IDS_OFFICE_MENUCMD_OPEN_FROM_MFILES = 27109;
		private const int IDS_OPEN_FROM_VAULT = 10239;
		private const int IDS_OFFICE_MENUCMD_SAVE_TO_MFILES = 27108;
		private const int IDS_SAVE_TO_VAULT_AS_NEW = 10238;
		private const int IDS_MENU_STRING_EXPLORE = 16233;
		private const int IDS_MENUSTR_CHECK_OUT = 15500;
		private const int IDS_OFFICE_MENUCMD_CLOSE_AND_CHECK_IN = 27102;
		private const int IDS_OFFICE_MENUCMD_CLOSE_AND_UNDO_CHECKOUT = 27104;
		private const int IDS_MENUCMD_INSERT_FIELD = 10303;
		private const int IDS_MENUSTR_PROPERTIES = 15545;
		private const int IDS_OFFICE_MFILESMENU_FILE_GROUP_NAME = 27095;
		private const int IDS_OFFICE_MFILEMENU_DOCUMENT_GROUP_NAME = 27096;
		private const int IDS_OFFICE_MFILEMENU_PROPERTY_GROUP_NAME = 27107;
		private const int IDI_ICON_OPENFROMMFILES = 5858;
		private const int IDI_ICON_SAVETOMFILES = 5859;
		private const int IDI_ICON_VAULT_MOUNTING = 5830;
		private const int IDI_ICON_EXPLORE = 5863;
		private const int IDI_ICON_CHECKOUT = 5856;
		private const int IDI_ICON_CHECKIN = 5855;
		private const int IDI_ICON_UNDOCHECKOUT = 5857;
		private const int IDI_ICON_INSERTPROPERTY = 5860;
		private const int IDI_ICON_PROPERTIES = 5861;

		#endregion

		#region Win32 API Functions

		[DllImport("kernel32.dll", SetLastError = true)]
		public static extern IntPtr LoadLibraryEx(string lpFileName, IntPtr hFile, uint dwFlags);

		[DllImport("User32.dll", SetLastError = true)]
		public static extern IntPtr LoadImage(IntPtr hInstance, int uID, uint type, int width, int height, int load);

		#endregion

		private string GetCommandString(string szCmdName)
		{
			// Example: with the version "1.2" and the name "MFI_OPEN", the result is the two
			// control characters followed by "_MFI_OPEN_1_2 "; the trailing space ends the command
			// name, so callers may append an argument after it.
			return "\x03\x03" + "_" + szCmdName + "_" + m_szMFVersionWithUnderscores + " ";
		}

		private string GetResString(int iResID)
		{
			// Relies on Initialize having created m_resman; before that, this throws a
			// NullReferenceException.
			return m_resman.LoadResourceString(0, iResID);
		}

		private string RemoveMnemonicPrefixAndMenuAccelerator(string szMenuString)
		{
			// Example: "&Open\tCtrl+O" loses its '&' first and then the text from the tab on,
			// giving "Open".
			return RemoveMenuAccelerator(RemoveMnemonicPrefix(szMenuString));
		}

		private string RemoveEllipses(string szMenuString)
		{
			// Only a trailing "..." is removed, along with any spaces before it, e.g. "Insert
			// Field ..." becomes "Insert Field"; an ellipsis elsewhere stays.
			if (szMenuString.EndsWith("..."))
			{
				string ret = szMenuString.Substring(0, szMenuString.Length - 3);
				ret = ret.TrimEnd(' ');
				return ret;
			}

			return szMenuString;
		}

		private string RemoveMenuAccelerator(string szMenuString)
		{
			// Cuts at the last tab, so only the text after the final tab (the shortcut part) is
			// dropped.
			int p = szMenuString.LastIndexOf('\t');
			if (p != -1)
			{
				return szMenuString.Substring(0, p);
			}

			return szMenuString;
		}

		private string RemoveMnemonicPrefix(string szMenuString)
		{
			string ret = szMenuString;

			// After a '&' is removed, the next character moves to index i and the loop then steps
			// past it, so "A&&B" becomes "A&B" while "&File" becomes "File".
			for (int i = 0; i < ret.Length; i++)
			{
				if (ret[i] == '&')
				{
					ret = ret.Remove(i, 1);
				}
			}

			return ret;
		}

		#region Load Icon from resource

		public static System.Windows.Media.Imaging.BitmapSource
			ConvertIconToBitmapSource(IntPtr hIcon)
		{
			// Int32Rect.Empty takes the whole icon, and empty size options keep its own pixel
			// size.
			return System.Windows.Interop.Imaging.CreateBitmapSourceFromHIcon(
				hIcon,
				System.Windows.Int32Rect.Empty,
				System.Windows.Media.Imaging.BitmapSizeOptions.FromEmptyOptions());
		}

		private System.Windows.Media.Imaging.BitmapSource LoadIcon(int iResID, int iSize)
		{
			const int LR_DEFAULTCOLOR = 0x00000000;

			// Loads an iSize by iSize icon from the resource library; every caller in this class
			// asks for 32.
			IntPtr hIcon = LoadImage(m_hMFRes2, iResID, 1 /*IMAGE_ICON*/, iSize, iSize, LR_DEFAULTCOLOR);

			if (hIcon == IntPtr.Zero)
			{
				// The exception leaves the current panel partly built; it propagates up to
				// whichever caller catches it and reports it through Helper.Error.
				throw new System.Exception("Resource icon with ID " + iResID + " was not found.");
			}

			return ConvertIconToBitmapSource(hIcon);
		}
		#endregion

		#region IExtensionApplication Members

		private void GetVaultConnectionsAtStartup()
		{
			// The list is rebuilt on each call, but it is only called from Initialize, so the
			// buttons show the vaults that existed at startup.
			m_arrVaultConnections = new ArrayList();
			VaultConnections vconns = m_mfclient.GetVaultConnections();
			foreach (VaultConnection vconn in vconns)
			{
				m_arrVaultConnections.Add(vconn.Name);
			}
		}

		public void Initialize()
		{
			try
			{
				try
				{
					// query properties of currently installed client
					m_mfclient = new MFilesClientApplication();
					// If creating the client or reading its version or drive letter throws, the
					// inner catch returns, leaving the ribbon and the event handlers unregistered.
					MFilesVersion mfver = m_mfclient.GetClientVersion();
					m_szMFVersion = mfver.Display;
					m_szMFVersionWithUnderscores = m_szMFVersion.Replace('.', '_');
					m_szDriveLetter = m_mfclient.GetDriveLetter();
				}
				catch
				{
					/* M-Files not installed */
					return;
				}

				m_resman = new MFResourceManager();

				// The library is looked up in the x86 folder beside the folder holding this
				// assembly.
				string szDllPath = Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), @"..\x86\MFRes2.dll");

				// A zero handle raises the exception below; the outer catch reports it, and the
				// ribbon setup that follows is skipped.
				m_hMFRes2 = LoadLibraryEx(szDllPath, IntPtr.Zero, 2);

				if (m_hMFRes2 == IntPtr.Zero)
				{
					throw new System.Exception("Loading " + szDllPath + " failed.");
				}

				// We want to show the drive letter in use next to the 
				// M-Files menu if more than 1 version of M-Files is installed.
				try
				{
					// More than one subkey under that registry key counts as several installed
					// versions.
					if (RegistryHelper.EnumSubkeys(RegistryHelper.HKEY_LOCAL_MACHINE, RegistryHelper.enumRegistryAccessFlags.eregaccessSystemNative, "SOFTWARE\\Motive\\M-Files").Count > 1)
					{
						m_bMultipleMFilesVersionsInstalled = true;
					}
					else
					{
						m_bMultipleMFilesVersionsInstalled = false;
					}
				}
				catch
				{
					// if the heck throws, we retain multiple version belief and show 
					// the drive letter to prevent users confusion with mutliple vaults.
					m_bMultipleMFilesVersionsInstalled = true;
				}

				// Example: a menu string "&Main\tX" with drive letter "M" and several versions
				// installed gives the title "Main (M:)".
				m_szTabName = RemoveMnemonicPrefixAndMenuAccelerator(GetResString(IDS_OFFICE_MENUCMD_MFILES_MAIN_MENU));
				if (m_bMultipleMFilesVersionsInstalled)
				{
					m_szTabName += " (" + m_szDriveLetter + ":)";
				}

				// Example: version "1.2" gives the Id "MFILES_RIBBONTAB_1_2", so tabs from
				// different installed versions do not collide.
				m_szTabID = "MFILES_RIBBONTAB_" + m_szMFVersionWithUnderscores;

				// Must run before any CreateRibbon call, because CreateRibbon reads
				// m_arrVaultConnections.Count.
				GetVaultConnectionsAtStartup();

				// Add the entries to the ribbon
				if (ComponentManager.Ribbon != null)
				{
					// The ribbon is already available - this happens for example when the application is started already with a document being open
					CreateRibbon();
				}
				else
				{
					// The ribbon is not yet available. Add a callback that is invoked when the ribbon becomes available
					// E.g. when a drawing is opened
					ComponentManager.ItemInitialized += new EventHandler<RibbonItemEventArgs>(ComponentManager_ItemInitialized);
				}

				// Add an event handler that is invoked when the WSCURRENT-System variable changes
				// E.g. when a new drawing is opened
				Autodesk.AutoCAD.ApplicationServices.Core.Application.SystemVariableChanged += new SystemVariableChangedEventHandler(SystemVariableChangedEventHandler);


			}
			catch (System.Exception e)
			{
				// Covers the resource library failure and any ribbon or registry error not caught
				// inside.
				Helper.Error(e);
			}


		}

		public void Terminate()
		{
			// Only the WSCURRENT handler is detached here; a new delegate with the same target and
			// method removes the one added in Initialize.
			Autodesk.AutoCAD.ApplicationServices.Core.Application.SystemVariableChanged -= new SystemVariableChangedEventHandler(SystemVariableChangedEventHandler);
		}
		#endregion

		/// <summary>
		/// CreateRibbon runs before the handler is detached, so if it throws, the handler stays
		/// attached and tries again on the next item initialisation.
		/// </summary>
		void ComponentManager_ItemInitialized(object sender, RibbonItemEventArgs eventargs)
		{
			try
			{
				// The ribbon is now available for use
				// E.g. when a new drawing is opened
				if (ComponentManager.Ribbon != null)
				{
					// Add the Ribbon entries to the ribbon
					CreateRibbon();

					// here's the important part
					// we only want to run this code on the initial creation, so remove the event handler
					ComponentManager.ItemInitialized -= new EventHandler<RibbonItemEventArgs>(ComponentManager_ItemInitialized);
				}
			}
			catch (System.Exception e)
			{
				Helper.Error(e);
			}
		}

		public void RemoveRibbon()
		{
			// Scans the tabs for the Id built in Initialize.
			RibbonControl ribbon = RibbonServices.RibbonPaletteSet.RibbonControl;

			for (int i = 0; i < ribbon.Tabs.Count; i++)
			{
				if (ribbon.Tabs[i].Id.Equals(m_szTabID))
				{
					// Returning right after the removal stops the index loop over the changed
					// collection, so only the first matching tab is removed.
					ribbon.Tabs.Remove(ribbon.Tabs[i]);
					return;
				}
			}
		}

		public void CreateRibbon()
		{
			// With no vault connections, no tab is created at all.
			if (m_arrVaultConnections.Count == 0)
			{
				return;
			}

			RibbonControl ribbon = RibbonServices.RibbonPaletteSet.RibbonControl;

			// This check lets Initialize, ItemInitialized and every WSCURRENT change call
			// CreateRibbon without adding a second tab.
			if (ribbon.FindTab(m_szTabID) != null)
			{
				// Already there... found in AutoCAD context
				return;
			}


			// Create a new ribbon tab
			RibbonTab tab = new RibbonTab();
			// The title may carry the drive-letter suffix added in Initialize.
			tab.Title = m_szTabName;
			tab.Id = m_szTabID;

			// Add the ribbon tab
			ribbon.Tabs.Add(tab);


			// Add panels
			AddPanel_File(tab);
			// Panels appear on the tab in call order: File, Document, Properties.
			AddPanel_Document(tab);
			AddPanel_Properties(tab);

		}


		// File
		private void AddPanel_File(RibbonTab ribbontab)
		{
			RibbonPanelSource panelsource = new RibbonPanelSource();
			panelsource.Title = GetResString(IDS_OFFICE_MFILESMENU_FILE_GROUP_NAME);

			// Add the panel
			RibbonPanel panel = new RibbonPanel();
			panel.Source = panelsource;
			ribbontab.Panels.Add(panel);



			// open
			if (m_arrVaultConnections.Count == 1)
			{
				RibbonButton button_open = new RibbonButton();
				button_open.Text = RemoveMnemonicPrefixAndMenuAccelerator(GetResString(IDS_OFFICE_MENUCMD_OPEN_FROM_MFILES));
				button_open.ShowText = true;
				button_open.CommandHandler = new CommandHandler();
				// Example: with version "1.2", this gives "_MFI_OPEN_1_2 0 " after the control
				// characters; the final space ends the argument.
				button_open.CommandParameter = GetCommandString(m_szCMD_OPEN) + "0" + " ";
				button_open.Size = RibbonItemSize.Standard;
				button_open.Orientation = System.Windows.Controls.Orientation.Vertical;
				button_open.LargeImage = LoadIcon(IDI_ICON_OPENFROMMFILES, 32);
				button_open.ShowImage = true;
				panelsource.Items.Add(button_open);
			}
			else if (m_arrVaultConnections.Count > 1)
			{
				// The split button itself has no CommandHandler; only its sub-buttons send
				// commands.
				RibbonSplitButton button_open = new RibbonSplitButton();
				button_open.Text = RemoveMnemonicPrefixAndMenuAccelerator(GetResString(IDS_OFFICE_MENUCMD_OPEN_FROM_MFILES));
				button_open.ShowText = true;
				button_open.Size = RibbonItemSize.Standard;
				button_open.Orientation = System.Windows.Controls.Orientation.Vertical;
				button_open.LargeImage = LoadIcon(IDI_ICON_OPENFROMMFILES, 32);
				button_open.ShowImage = true;
				button_open.IsSplit = false;
				button_open.IsSynchronizedWithCurrentItem = false;
				for (int i = 0; i < m_arrVaultConnections.Count; i++)
				{
					RibbonButton button_subopen = new RibbonButton();
					// The resource string's "%s" placeholder is replaced by the vault's name.
					button_subopen.Text = RemoveMnemonicPrefixAndMenuAccelerator(GetResString(IDS_OPEN_FROM_VAULT)).Replace("%s", m_arrVaultConnections[i].ToString());
					button_subopen.ShowText = true;
					button_subopen.CommandHandler = new CommandHandler();
					// Index i matches the vault's position in m_arrVaultConnections, e.g. the
					// third vault sends "…_MFI_OPEN_1_2 2 ".
					button_subopen.CommandParameter = GetCommandString(m_szCMD_OPEN) + i.ToString() + " ";
					button_subopen.Size = RibbonItemSize.Large;
					button_subopen.Orientation = System.Windows.Controls.Orientation.Horizontal;
					button_subopen.LargeImage = LoadIcon(IDI_ICON_VAULT_MOUNTING, 32);
					button_subopen.Image = LoadIcon(IDI_ICON_VAULT_MOUNTING, 32);
					button_subopen.ShowImage = true;
					button_open.Items.Add(button_subopen);
				}
				panelsource.Items.Add(button_open);
			}


			// save
			if (m_arrVaultConnections.Count == 1)
			{
				RibbonButton button_save = new RibbonButton();
				button_save.Text = RemoveMnemonicPrefixAndMenuAccelerator(GetResString(IDS_OFFICE_MENUCMD_SAVE_TO_MFILES));
				button_save.ShowText = true;
				button_save.CommandHandler = new CommandHandler();
				button_save.CommandParameter = GetCommandString(m_szCMD_SAVEAS) + "0" + " ";
				button_save.Size = RibbonItemSize.Standard;
				button_save.Orientation = System.Windows.Controls.Orientation.Vertical;
				button_save.LargeImage = LoadIcon(IDI_ICON_SAVETOMFILES, 32);
				button_save.ShowImage = true;
				panelsource.Items.Add(button_save);
			}
			else if (m_arrVaultConnections.Count > 1)
			{
				RibbonSplitButton button_save = new RibbonSplitButton();
				button_save.Text = RemoveMnemonicPrefixAndMenuAccelerator(GetResString(IDS_OFFICE_MENUCMD_SAVE_TO_MFILES));
				button_save.ShowText = true;
				button_save.Size = RibbonItemSize.Standard;
				button_save.Orientation = System.Windows.Controls.Orientation.Vertical;
				button_save.LargeImage = LoadIcon(IDI_ICON_SAVETOMFILES, 32);
				button_save.ShowImage = true;
				button_save.IsSplit = false;
				button_save.IsSynchronizedWithCurrentItem = false;
				for (int i = 0; i < m_arrVaultConnections.Count; i++)
				{
					RibbonButton button_subsave = new RibbonButton();
					button_subsave.Text = RemoveMnemonicPrefixAndMenuAccelerator(GetResString(IDS_SAVE_TO_VAULT_AS_NEW)).Replace("%s", m_arrVaultConnections[i].ToString());
					button_subsave.ShowText = true;
					button_subsave.CommandHandler = new CommandHandler();
					// The SAVEAS command string takes the same vault index as open.
					button_subsave.CommandParameter = GetCommandString(m_szCMD_SAVEAS) + i.ToString() + " ";
					button_subsave.Size = RibbonItemSize.Large;
					button_subsave.Orientation = System.Windows.Controls.Orientation.Horizontal;
					button_subsave.LargeImage = LoadIcon(IDI_ICON_VAULT_MOUNTING, 32);
					button_subsave.Image = LoadIcon(IDI_ICON_VAULT_MOUNTING, 32);
					button_subsave.ShowImage = true;
					button_save.Items.Add(button_subsave);
				}
				panelsource.Items.Add(button_save);
			}


			// explore
			RibbonButton button_explore = new RibbonButton();
			button_explore.Text = RemoveMnemonicPrefixAndMenuAccelerator(GetResString(IDS_MENU_STRING_EXPLORE));
			button_explore.ShowText = true;
			button_explore.CommandHandler = new CommandHandler();
			// Explore takes no vault index; the string ends with the space from GetCommandString.
			button_explore.CommandParameter = GetCommandString(m_szCMD_EXPLORE);
			button_explore.Size = RibbonItemSize.Standard;
			button_explore.Orientation = System.Windows.Controls.Orientation.Vertical;
			button_explore.LargeImage = LoadIcon(IDI_ICON_EXPLORE, 32);
			button_explore.ShowImage = true;
			panelsource.Items.Add(button_explore);


		}

		// Document
		private void AddPanel_Document(RibbonTab ribbontab)
		{

			RibbonPanelSource panelsource = new RibbonPanelSource();
			panelsource.Title = GetResString(IDS_OFFICE_MFILEMENU_DOCUMENT_GROUP_NAME);

			// Add the panel
			RibbonPanel panel = new RibbonPanel();
			panel.Source = panelsource;
			ribbontab.Panels.Add(panel);



			// checkout
			RibbonButton button_checkout = new RibbonButton();
			// The Document panel buttons send commands with no argument.
			button_checkout.Text = RemoveMnemonicPrefixAndMenuAccelerator(GetResString(IDS_MENUSTR_CHECK_OUT));
			button_checkout.ShowText = true;
			button_checkout.CommandHandler = new CommandHandler();
			button_checkout.CommandParameter = GetCommandString(m_szCMD_CHECKOUT);
			button_checkout.Size = RibbonItemSize.Standard;
			button_checkout.Orientation = System.Windows.Controls.Orientation.Vertical;
			button_checkout.LargeImage = LoadIcon(IDI_ICON_CHECKOUT, 32);
			button_checkout.ShowImage = true;
			panelsource.Items.Add(button_checkout);


			// checkin
			RibbonButton button_checkin = new RibbonButton();
			button_checkin.Text = RemoveMnemonicPrefixAndMenuAccelerator(GetResString(IDS_OFFICE_MENUCMD_CLOSE_AND_CHECK_IN));
			button_checkin.ShowText = true;
			button_checkin.CommandHandler = new CommandHandler();
			button_checkin.CommandParameter = GetCommandString(m_szCMD_CHECKIN);
			button_checkin.Size = RibbonItemSize.Standard;
			button_checkin.Orientation = System.Windows.Controls.Orientation.Vertical;
			button_checkin.LargeImage = LoadIcon(IDI_ICON_CHECKIN, 32);
			button_checkin.ShowImage = true;
			panelsource.Items.Add(button_checkin);



			// undocheckout
			RibbonButton button_undocheckout = new RibbonButton();
			button_undocheckout.Text = RemoveMnemonicPrefixAndMenuAccelerator(GetResString(IDS_OFFICE_MENUCMD_CLOSE_AND_UNDO_CHECKOUT));
			button_undocheckout.ShowText = true;
			button_undocheckout.CommandHandler = new CommandHandler();
			button_undocheckout.CommandParameter = GetCommandString(m_szCMD_UNDOCHECKOUT);
			button_undocheckout.Size = RibbonItemSize.Standard;
			button_undocheckout.Orientation = System.Windows.Controls.Orientation.Vertical;
			button_undocheckout.LargeImage = LoadIcon(IDI_ICON_UNDOCHECKOUT, 32);
			button_undocheckout.ShowImage = true;
			panelsource.Items.Add(button_undocheckout);


		}

		// Property
		private void AddPanel_Properties(RibbonTab ribbontab)
		{

			RibbonPanelSource panelsource = new RibbonPanelSource();
			panelsource.Title = GetResString(IDS_OFFICE_MFILEMENU_PROPERTY_GROUP_NAME);

			// Add the panel
			RibbonPanel panel = new RibbonPanel();
			panel.Source = panelsource;
			ribbontab.Panels.Add(panel);


			// insert field  ####################
			RibbonButton button_field = new RibbonButton();
			// Only this label also goes through RemoveEllipses, so any trailing "..." is dropped
			// from the button text.
			button_field.Text = RemoveEllipses(RemoveMnemonicPrefixAndMenuAccelerator(GetResString(IDS_MENUCMD_INSERT_FIELD)));
			button_field.ShowText = true;
			button_field.CommandHandler = new CommandHandler();
			button_field.CommandParameter = GetCommandString(m_szCMD_FIELD);
			button_field.Size = RibbonItemSize.Standard;
			button_field.Orientation = System.Windows.Controls.Orientation.Vertical;
			button_field.LargeImage = LoadIcon(IDI_ICON_INSERTPROPERTY, 32);
			button_field.ShowImage = true;
			panelsource.Items.Add(button_field);



			// properties  #####################
			RibbonButton button_properties = new RibbonButton();
			button_properties.Text = RemoveMnemonicPrefixAndMenuAccelerator(GetResString(IDS_MENUSTR_PROPERTIES));
			button_properties.ShowText = true;
			button_properties.CommandHandler = new CommandHandler();
			button_properties.CommandParameter = GetCommandString(m_szCMD_PROPERTIES);
			button_properties.Size = RibbonItemSize.Standard;
			button_properties.Orientation = System.Windows.Controls.Orientation.Vertical;
			button_properties.LargeImage = LoadIcon(IDI_ICON_PROPERTIES, 32);
			button_properties.ShowImage = true;
			panelsource.Items.Add(button_properties);
		}


		/// <summary>
		/// Calls CreateRibbon only when the ribbon exists, the changed variable is WSCURRENT, and
		/// its current value is a non-empty string; the FindTab check in CreateRibbon makes
		/// repeated calls harmless.
		/// </summary>
		public void SystemVariableChangedEventHandler(object sender, SystemVariableChangedEventArgs e)
		{
			// e.Name is "WSCURRENT" no matter if a drawing or a string is read
			// The Application.GetSystemVariable(e.Name) however is filled properly when a drawing is read
			// => we check that the String is valid to determine if a drawing or a string was read
			if (ComponentManager.Ribbon != null && e.Name == "WSCURRENT" && ((string)Autodesk.AutoCAD.ApplicationServices.Core.Application.GetSystemVariable(e.Name)).Length > 0)
			{
				// Add the Ribbon entries to the ribbon
				CreateRibbon();
			}

		}


	}
}
