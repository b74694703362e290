/*
 * Backs the process-tree view's bindings with toolbar commands, name/value rows for the selected
 * batch, and a default image. Each command is built lazily as a ProcessTreeViewCommand whose
 * action calls a virtual Do* hook. All commands except open and batch are enabled only while the
 * view's BatchDocument holds batches. Batch-change events arrive through OnBatchChanged, which
 * rebuilds SelectedBatchInfo and raises PropertyChanged so bound views reload it. StringPair is
 * the row type of that list.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Input;
using System.Windows.Media;

using AlreRen.BatchGenealogy.Client;

namespace ProcessTreeViewLib
{
	public class BaseViewModel : INotifyPropertyChanged
	{
		/// <summary>
		/// This view's BatchDocument decides whether most commands are enabled; it is set once, in
		/// the constructor.
		/// </summary>
		protected readonly ProcessTreeView _ptv;
		protected ICommand _openCommand;
		protected ICommand _saveCommand;
		protected ICommand _printCommand;
		protected ICommand _copyCommand;
		protected ICommand _exploreCommand;
		protected ICommand _batchCommand;
		protected ICommand _outputCommand;
		private List<StringPair> _selectedBatchInfo = new List<StringPair>();
		private ImageSource _ProcessTreeViewDefaultImageSource;

		public event PropertyChangedEventHandler PropertyChanged;
		/// <summary>
		/// The handler is copied to a local first so that a subscriber removing itself between the
		/// null check and the call cannot cause a null invocation.
		/// </summary>
		protected void OnPropertyChanged(string name)
		{
			PropertyChangedEventHandler handler = PropertyChanged;
			if (handler != null)
				handler(this, new PropertyChangedEventArgs(name));
		}

		public BaseViewModel(ProcessTreeView ptv)
		{
			_ptv = ptv;
		}

		public ICommand PTVOpenCommand
		{
			get
			{
				// Built on first read and then reused; open has no can-execute predicate, so it is
				// always enabled.
				if (_openCommand == null)
					_openCommand = new ProcessTreeViewCommand(param => DoOpenCommand());
				return _openCommand;
			}
		}

		/// <summary>
		/// Empty here, so the command does nothing unless a subclass overrides this.
		/// </summary>
		protected virtual void DoOpenCommand()
		{
		}

		public ICommand PTVSaveCommand
		{
			get
			{
				if (_saveCommand == null)
					_saveCommand = new ProcessTreeViewCommand(param => DoSaveCommand(), param => AreBatchesLoaded());
				return _saveCommand;
			}
		}

		protected virtual void DoSaveCommand()
		{
		}

		protected virtual bool AreBatchesLoaded()
		{
			BatchDocument batchDocument = _ptv.BatchDocument;
			// True only when the document, its Batches list and at least one batch all exist; for
			// example, a loaded document with an empty list disables save, print, copy, explore
			// and output.
			return batchDocument == null ? false : (batchDocument.Batches == null ? false : (batchDocument.Batches.Count > 0));
		}

		public ICommand PTVPrintCommand
		{
			get
			{
				if (_printCommand == null)
					_printCommand = new ProcessTreeViewCommand(param => DoPrintCommand(), param => AreBatchesLoaded());
				return _printCommand;
			}
		}

		protected virtual void DoPrintCommand()
		{
		}

		public ICommand PTVCopyCommand
		{
			get
			{
				if (_copyCommand == null)
					_copyCommand = new ProcessTreeViewCommand(param => DoCopyCommand(), param => AreBatchesLoaded());
				return _copyCommand;
			}
		}

		protected virtual void DoCopyCommand()
		{
		}

		public ICommand PTVExploreCommand
		{
			get
			{
				if (_exploreCommand == null)
					_exploreCommand = new ProcessTreeViewCommand(param => DoExploreCommand(), param => AreBatchesLoaded());
				return _exploreCommand;
			}
		}

		protected virtual void DoExploreCommand()
		{
		}

		public ICommand PTVBatchCommand
		{
			get
			{
				if (_batchCommand == null)
					_batchCommand = new ProcessTreeViewCommand(param => DoBatchCommand());
				return _batchCommand;
			}
		}

		protected virtual void DoBatchCommand()
		{
		}

		public ICommand PTVOutputCommand
		{
			get
			{
				if (_outputCommand == null)
					_outputCommand = new ProcessTreeViewCommand(param => DoOutputCommand(), param => AreBatchesLoaded());
				return _outputCommand;
			}
		}

		protected virtual void DoOutputCommand()
		{
		}

		public void OnBatchChanged(object sender, System.EventArgs args)
		{
			// A sender that isn't a Batch throws here, and the event args are ignored.
			Batch batch = (Batch)sender;
			UpdateBatchInfo(batch);
		}

		private void AddBatchInfoPair(string name, object value)
		{
			// Pairs with a null or empty name are dropped, so a missing resource string or an
			// unnamed annotation adds no row; a null value becomes an empty string.
			if (!string.IsNullOrEmpty(name))
				_selectedBatchInfo.Add(new StringPair(name, value != null ? value.ToString() : string.Empty));
		}

		private void UpdateBatchInfo(Batch batch)
		{
			// Clearing in place empties any list a binding already got from SelectedBatchInfo; a
			// non-null batch then gets a fresh list, while a null batch keeps the cleared one.
			_selectedBatchInfo.Clear();

			if (batch != null)
			{
				_selectedBatchInfo = new List<StringPair>();
				AddBatchInfoPair(ProcessTreeView.GetResourceString("UnitOperation"), batch.UnitOperation);

				// Only the first batch item supplies the ID, times and annotations, so a batch
				// with three items shows the unit operation plus the first item's rows.
				BatchItem primaryBatchItem = null;
				if (batch.BatchItems.Count() > 0)
				{
					primaryBatchItem = batch.BatchItems.First();
					AddBatchInfoPair(ProcessTreeView.GetResourceString("BatchID"), primaryBatchItem.UserDefinedBatchId);
					AddBatchInfoPair(ProcessTreeView.GetResourceString("StartTime"), primaryBatchItem.StartTime);
					AddBatchInfoPair(ProcessTreeView.GetResourceString("StopTime"), primaryBatchItem.StopTime);
					foreach (Annotation annotation in primaryBatchItem.Annotations)
						AddBatchInfoPair(annotation.Name, annotation.Value);
				}
			}
			// Raised for a null batch too, so bound views refresh to an empty list.
			OnPropertyChanged("SelectedBatchInfo");
		}

		public List<StringPair> SelectedBatchInfo
		{
			get { return _selectedBatchInfo; }
		}

		public ImageSource ProcessTreeViewDefaultImageSource
		{
			get
			{
				// Cached once an image loads; if both attempts fail, the field stays null and the
				// next read tries again.
				if (_ProcessTreeViewDefaultImageSource == null)
				{
					ImageSource ImageSource = null;
					try
					{
						// Looks for ProcessViewerDefault.png in the folder of the assembly's
						// CodeBase path, unescaped so that encoded characters such as spaces match
						// the file system.
						UriBuilder uri = new UriBuilder(Assembly.GetExecutingAssembly().CodeBase);
						string sFullImageUri = Path.GetDirectoryName(Uri.UnescapeDataString(uri.Path)) + @"\ProcessViewerDefault.png";
						ImageSourceConverter converter = new ImageSourceConverter();
						ImageSource = converter.ConvertFromString(sFullImageUri) as ImageSource;
					}
					catch
					{
					}
					if (ImageSource == null)
					{
						//Fall back to the image embedded in the assembly.
						try
						{
							string sFullImageUri = "pack://application:,,,/ProcessTreeViewLib;component/images/icon-traceability-r00f-plain64.png";
							ImageSourceConverter converter = new ImageSourceConverter();
							ImageSource = converter.ConvertFromString(sFullImageUri) as ImageSource;
						}
						catch
						{
						}
					}
					_ProcessTreeViewDefaultImageSource = ImageSource as ImageSource;
				}
				return _ProcessTreeViewDefaultImageSource;
			}
		}
	}

	public class ProcessTreeViewCommand : ICommand
	{
		private readonly Action<object> _execute;
		private readonly Predicate<object> _canExecute;

		public ProcessTreeViewCommand(Action<object> execute)
			: this(execute, null)
		{
		}

		public ProcessTreeViewCommand(Action<object> execute, Predicate<object> canExecute)
		{
			if (execute == null)
				throw new ArgumentNullException("execute");

			_execute = execute;
			_canExecute = canExecute;
		}

		[DebuggerStepThrough]
		public bool CanExecute(object parameter)
		{
			// With no predicate, the command can always execute.
			return _canExecute == null || _canExecute(parameter);
		}

		public event System.EventHandler CanExecuteChanged
		{
			// Forwarding to CommandManager.RequerySuggested lets WPF re-run the predicate on its
			// own requery events, so nothing here raises the event.
			add { CommandManager.RequerySuggested += value; }
			remove { CommandManager.RequerySuggested -= value; }
		}

		public void Execute(object parameter)
		{
			_execute(parameter);
		}
	}

	public class StringPair
	{
		public StringPair(string Property, string Value)
		{
			this.Property = Property;
			this.Value = Value;
		}

		public string Property { get; set; }
		public string Value { get; set; }
	}
}
