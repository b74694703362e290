/*
 * Base view model for editing a workspace node: it works on a clone of the node's operation,
 * copies matching properties into itself, and on apply copies them back and stores the clone on
 * the node before closing.
 */
using System.Windows;
using Caliburn.Micro;
using Omu.ValueInjecter;
using AlreRen.Common;

namespace AlreRen.Workspaces.ViewModels
{
	public class NodeViewModel : Screen
	{
		protected WorkspaceNode _node;

		public AnalyticOperation State
		{
			get { return _State; }

			private set
			{
				if (Equals(_State, value)) return;

				_State = value;

				NotifyOfPropertyChange("State");
			}
		}

		public NodeViewModel(WorkspaceNode node)
		{
			_node = node;
			// Cloning keeps edits off the node until ApplyChanges assigns the copy back.
			State = node.Operation.Clone();

			this.InjectFrom(State);
			if (_node.WorkspaceNodeAdapter != null)
			{
				DisplayName = _node.WorkspaceNodeAdapter.Name;
			}
		}

		private AnalyticOperation _State;

		public virtual bool CanApplyChanges
		{
			get { return true; }
		}

		public virtual void ApplyChanges()
		{
			MessageBox.Show(string.Format("ApplyChanges[base] state: {0}", State.Serialize()));
			State.InjectFrom(this);

			_node.Operation = State;
			MessageBox.Show(string.Format("ApplyChanges[base] saved state: {0}", _node.Operation.Serialize()));

			TryCloseAsync(true);
		}
	}
}
