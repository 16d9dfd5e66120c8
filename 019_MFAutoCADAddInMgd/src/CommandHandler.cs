/*
 * Runs ribbon button clicks as typed commands. Execute casts the click parameter to a RibbonButton
 * and sends that button's CommandParameter string to the active drawing's command line; anything
 * that is not a RibbonButton is ignored.
 */
#region Using Directives
using System;
using System.Windows.Input;
using System.Windows;
using Autodesk.Windows;
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.Runtime;
using Autodesk.AutoCAD.Ribbon;
#endregion

namespace MFAutoCADAddInMgd
{
	#region RelayCommand
	public class CommandHandler : ICommand
	{
		public bool CanExecute(object parameter)
		{
			return true;
		}

		public event EventHandler CanExecuteChanged;

		public void Execute(object parameter)
		{
			try
			{
				RibbonButton button = parameter as RibbonButton;

				if (button != null)
				{
					// Any failure, such as no active document or a CommandParameter that is not a
					// string, lands in the catch and goes to Helper.Error.
					Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.
					  MdiActiveDocument.SendStringToExecute((string)button.CommandParameter, true, false, true);
				}
			}
			catch (System.Exception e)
			{
				Helper.Error(e);
			}
		}

	}
	#endregion
}
