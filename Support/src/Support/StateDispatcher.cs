/*
 * Routes menu and toolbar clicks to project state changes and modal dialogs. HandleEvent compares
 * the sender by reference against items on the ProjectMenu returned by ActiveSession and buttons
 * on the MainForm5 returned by ProjectTree, and it maps pairs or triples of controls to one
 * action. State actions write an integer into ProjectContext.currentState and then pass the
 * context, project and scheduler to the view's IProjectProcessor.Process. Dialog actions build an
 * ItemRef or a ProjectSettingsForm from the view and its context and show it through
 * ConfiguredWebClient.ShowModal.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Diagnostics;
using System.Text.RegularExpressions;
using X = Velrinia.WebSpider;

namespace Support
{
	public class StateDispatcher: FormBase
	{
		/// <summary>
		/// Set once by the constructor, and read by HandleEvent for every dispatch.
		/// </summary>
		protected IWebSpiderView Host;
		
		public StateDispatcher (IWebSpiderView a)
		{
			Host = a;
		}
		
		/// <summary>
		/// The sender is matched by reference equality, top to bottom, and the first match wins. A
		/// sender that matches nothing does nothing. Each comparison dereferences its cast result,
		/// so ActiveSession must return a ProjectMenu and ProjectTree must return a MainForm5 for
		/// the checks the chain reaches. For example, clicking StopButton still evaluates
		/// runMenuItem on the ProjectMenu first.
		/// </summary>
		public void HandleEvent (object a, EventArgs b)
		{
			object c = Host.ActiveSession (), d = Host.ProjectTree ();
			
			if (a == (c as ProjectMenu).runMenuItem)
				AdvanceProjectState (Host);
			else if (a == (d as MainForm5).StopButton)
				AdvanceProjectState (Host);
			else if (a == (c as ProjectMenu).stopAllItem)
				SetStateReady (Host);
			else if (a == (d as MainForm5).PauseButton)
				SetStateReady (Host);
			else if (a == (c as ProjectMenu).pauseMenuItem)
				SetStateSaving (Host);
			else if (a == (d as MainForm5).ResumeButton)
				SetStateSaving (Host);
			else if (a == (c as ProjectMenu).separatorAnchor)
				SetStateLoaded (Host);
			else if (a == (d as MainForm5).ProjectsButton)
				SetStateLoaded (Host);
			else if (a == (c as ProjectMenu).separatorBelow)
				SetStateFailed (Host);
			else if (a == (d as MainForm5).JobsButton)
				SetStateFailed (Host);
			else if (a == (c as ProjectMenu).viewToolbarItem)
				SetStateClosing (Host);
			else if (a == (d as MainForm5).LogButton)
				SetStateClosing (Host);
			else if (a == (c as ProjectMenu).viewLinkTreeItem)
				SetStateDone (Host);
			else if (a == (d as MainForm5).ReportButton)
				SetStateDone (Host);
			else if (a == (c as ProjectMenu).viewStatusBarItem)
				ShowOptionsDialog (Host, 10);
			else if (a == (d as MainForm5).SettingsButton)
				ShowOptionsDialog (Host, 10);
			else if (a == (d as MainForm5).ConfigMenuItem)
				ShowOptionsDialog (Host, 10);
			else if (a == (c as ProjectMenu).viewTrayItem)
				ShowOptionsDialog (Host, 11);
			else if (a == (d as MainForm5).ViewMenuItem)
				ShowOptionsDialog (Host, 11);
			else if (a == (c as ProjectMenu).viewLogItem)
				ShowOptionsDialog (Host, 12);
			else if (a == (d as MainForm5).WindowMenuItem)
				ShowOptionsDialog (Host, 12);
			else if (a == (c as ProjectMenu).viewResultsItem)
				ShowSettingsDialog (Host, 10);
			else if (a == (d as MainForm5).ExportButton)
				ShowSettingsDialog (Host, 10);
			else if (a == (d as MainForm5).FileMenuItem)
				ShowSettingsDialog (Host, 10);
			else if (a == (c as ProjectMenu).viewToolsItem)
				ShowSettingsDialog (Host, 11);
			else if (a == (d as MainForm5).EditMenuItem)
				ShowSettingsDialog (Host, 11);
			else if (a == (c as ProjectMenu).viewFullScreenItem)
				ShowSettingsDialog (Host, 12);
			else if (a == (d as MainForm5).HelpMenuItem)
				ShowSettingsDialog (Host, 12);
			else if (a == (c as ProjectMenu).viewZoomItem)
				ShowProjectForm (Host);
			else if (a == (d as MainForm5).ImportButton)
				ShowProjectForm (Host);
		}
		
		/// <summary>
		/// Moves only from these states: 1 to 2, -1 to 0, 3 to 4, and 6 to 0. For example, a
		/// context at state 3 becomes 4 and is then processed. Any other state returns before
		/// Process is called, so nothing is reprocessed.
		/// </summary>
		public static void AdvanceProjectState (IWebSpiderView a)
		{
			if ((a.GetContext () as X.ProjectContext) != null) {
				if ((a.GetContext () as X.ProjectContext).currentState == 1) {
					(a.GetContext () as X.ProjectContext).currentState = 2;
				} else if ((a.GetContext () as X.ProjectContext).currentState == -1) {
					(a.GetContext () as X.ProjectContext).currentState = 0;
				} else if ((a.GetContext () as X.ProjectContext).currentState == 3) {
					(a.GetContext () as X.ProjectContext).currentState = 4;
				} else if ((a.GetContext () as X.ProjectContext).currentState == 6) {
					(a.GetContext () as X.ProjectContext).currentState = 0;
				} else {
					return;
				}
				
				(a as IProjectProcessor).Process (a.GetContext (), a.GetProject (), a.GetScheduler ());
			}
		}
		
		/// <summary>
		/// Unlike AdvanceProjectState, this overwrites any current state with 1 and always calls
		/// Process. Nothing happens when the context is null or is not a ProjectContext. The other
		/// Set methods below follow the same pattern with their own constants.
		/// </summary>
		public static void SetStateReady (IWebSpiderView a)
		{
			if (a.GetContext () as X.ProjectContext != null) {
				(a.GetContext () as X.ProjectContext).currentState = 1;
				(a as IProjectProcessor).Process (a.GetContext (), a.GetProject (), a.GetScheduler ());
			}
		}
		
		public static void SetStateSaving (IWebSpiderView a)
		{
			if (a.GetContext () as X.ProjectContext != null) {
				(a.GetContext () as X.ProjectContext).currentState = 3;
				(a as IProjectProcessor).Process (a.GetContext (), a.GetProject (), a.GetScheduler ());
			}
		}
		
		public static void SetStateLoaded (IWebSpiderView a)
		{
			if (a.GetContext () as X.ProjectContext != null) {
				(a.GetContext () as X.ProjectContext).currentState = 4;
				(a as IProjectProcessor).Process (a.GetContext (), a.GetProject (), a.GetScheduler ());
			}
		}
		
		public static void SetStateFailed (IWebSpiderView a)
		{
			if (a.GetContext () as X.ProjectContext != null) {
				(a.GetContext () as X.ProjectContext).currentState = 5;
				(a as IProjectProcessor).Process (a.GetContext (), a.GetProject (), a.GetScheduler ());
			}
		}
		
		public static void SetStateClosing (IWebSpiderView a)
		{
			if (a.GetContext () as X.ProjectContext != null) {
				(a.GetContext () as X.ProjectContext).currentState = 7;
				(a as IProjectProcessor).Process (a.GetContext (), a.GetProject (), a.GetScheduler ());
			}
		}
		
		public static void SetStateDone (IWebSpiderView a)
		{
			if (a.GetContext () as X.ProjectContext != null) {
				(a.GetContext () as X.ProjectContext).currentState = 8;
				(a as IProjectProcessor).Process (a.GetContext (), a.GetProject (), a.GetScheduler ());
			}
		}
		
		
		/// <summary>
		/// b selects which method runs on the ItemRef before it is shown. Values other than 10, 11
		/// or 12 call none of them, but the dialog is still shown.
		/// </summary>
		public static void ShowOptionsDialog (IWebSpiderView a, short b)
		{
			ItemRef c = new ItemRef (a, ItemRef.D, a.GetContext ());
			
			if (b == 10)
				c.d ();
			else if (b == 11)
				c.M ();
			else if (b == 12)
				c.C ();
		
		
			// The view is passed as the IWin32Window argument next to the dialog.
			ConfiguredWebClient.ShowModal<IWin32Window, Form> (c, a, 348, 269);
		
		}
		
		/// <summary>
		/// Same flow as ShowOptionsDialog, but it builds the ItemRef with ItemRef.E instead of
		/// ItemRef.D and passes different numeric arguments to ShowModal.
		/// </summary>
		public static void ShowSettingsDialog (IWebSpiderView a, short b)
		{
			ItemRef c = new ItemRef (a, ItemRef.E, a.GetContext ());
			
			if (b == 10)
				c.d ();
			else if (b == 11)
				(c as ItemRef).M ();
			else if (b == 12)
				(c as ItemRef).C ();
		
		
			ConfiguredWebClient.ShowModal<IWin32Window, Form> (c as ItemRef, a, 427, 506);
		}
		
		public static void ShowProjectForm (IWebSpiderView a)
		{
			// The form receives the current context and the view; no state change or Process call
			// happens here.
			ProjectSettingsForm c = new ProjectSettingsForm (a.GetContext (), a);
		
			ConfiguredWebClient.ShowModal<IWin32Window, Form> (c, a, 652, 733);
		}
		
		/// <summary>
		/// Only the control's TabIndex is assigned.
		/// </summary>
		internal static void PlaceControl<T0> (T0 control, int tabIndex, int key1, int key2) where T0 : Control
		{
			control.TabIndex = tabIndex;
		}
		
		/// <summary>
		/// text must actually be a string, or the cast throws InvalidCastException. Input that is
		/// not valid Base64 makes Convert.FromBase64String throw FormatException.
		/// </summary>
		internal static byte[] DecodeBase64<T0> (T0 text, int key1, int key2) where T0 : class
		{
			return Convert.FromBase64String ((string)(object)text);
		}
		
		/// <summary>
		/// Pairs an enumerator with a regex; the constructor sets neither, so both fields start
		/// null until a caller assigns them.
		/// </summary>
		internal sealed class PatternCursor
		{
			internal IEnumerator Enumerator;
			internal Regex Pattern;
			
			internal PatternCursor ()
			{
			}
		}
	}
}
