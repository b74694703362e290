/*
 * Services the view model takes from its host: event and message dispatch, selection condition and
 * case weight sources, the input spreadsheet and its formats, summary documents and
 * unhandled-exception reporting, all typed with STATISTICA objects.
 */
using System;
using System.Collections.Generic;

namespace AlreRen.STATISTICA.Solution.ReportingTable.ViewModel
{
	public interface IModel
	{
		void EventHandlerCall(object sender, EventArgs e);
		void MessageBox(string str);
		global::STATISTICA.SelectionConditionSource SelectionConditionSource { get; set; }
		/// <summary>
		/// Only the sources are settable; the condition and weight objects are read-only through
		/// this interface.
		/// </summary>
		global::STATISTICA.SelectionCondition SelectionCondition { get; }
		global::STATISTICA.CaseWeightSource CaseWeightSource { get; set; }
		global::STATISTICA.CaseWeight CaseWeight { get; }
		bool CaseWeightEnabled { get; set; }
		void PushReferences();
		void PopReferences();
		global::STATISTICA.InputSpreadsheet iss { get; }
		global::STATISTICA.Format GetFormat(string s);
		IEnumerable<global::STATISTICA.Format> AllFormats { get; }
		global::STATISTICA.StaDocuments Summary(ReportingTableDialog reportingTableDialog);
		void UnhandledException(object sender, ViewModel vm, Object additionalparameter);
	}

}
