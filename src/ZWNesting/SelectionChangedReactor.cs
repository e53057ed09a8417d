/*
 * Keeps the nesting panel in step with the pick-first selection. Start hooks
 * ImpliedSelectionChanged on the document that is active at that moment and keeps it in _doc, so
 * Stop can unhook from that same document. Each change reads the implied selection and passes its
 * ids to ZWNesting_Panel.Refresh. Two commands expose Start and Stop.
 */
using System;
using System.Windows.Forms;
using ZwSoft.ZwCAD.ApplicationServices;
using ZwSoft.ZwCAD.DatabaseServices;
using ZwSoft.ZwCAD.EditorInput;
using Library;
using ZwSoft.ZwCAD.Runtime;

namespace ZWNesting
{
	class SelectionChangedReactor
	{
		[CommandMethod(@"ZWNesting:SelectionChanged_Start")]
		public void StartOnSelChanged()
		{
			Start();
		}


		public static void Start()
		{
			Document doc = ZwSoft.ZwCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument;
			doc.ImpliedSelectionChanged += new EventHandler(OnSelectionChanged);
			_doc = doc;
		}
		private static void OnSelectionChanged(object sender, EventArgs e)
		{
			var selectionResult = ZwSoft.ZwCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Editor.SelectImplied();

			SelectionSet selection = selectionResult.Value;

			// A null Value means nothing is preselected. The panel then clears its stored ids
			// instead of receiving an empty collection.
			if (null == selection)
			{
				ZWNesting_Panel.Refresh();
				return;
			}

			ZWNesting_Panel.Refresh(new ObjectIdCollection(selection.GetObjectIds()));
		}

		public static void Stop()
		{
			// Detaches from the document that Start attached to. Without a Start there is nothing
			// to detach.
			if (null != _doc)
			{
				_doc.ImpliedSelectionChanged -= new EventHandler(OnSelectionChanged);
			}
		}

		private static Document _doc;

		private static void OnSelectionAdded(object sender, SelectionAddedEventArgs e)
		{
			ZWNesting_Panel.Refresh(e.Selection.Add(e.AddedObjects));
		}

		private static void OnSelectionRemoved(object sender, SelectionRemovedEventArgs e)
		{
			ZWNesting_Panel.Refresh(e.Selection.Remove(e.RemovedObjects));
		}


		[CommandMethod(@"ZWNesting:SelectionChanged_Stop")]
		public void StopOnSelChanged()
		{
			Stop();
		}
	}
}
