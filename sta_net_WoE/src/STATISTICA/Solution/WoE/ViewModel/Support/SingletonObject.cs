/*
 * Holds one process-wide instance, created eagerly by the static initializer, that stores a
 * temporary directory path.
 */
using System;

namespace AlreRen.STATISTICA.Solution.WoE.ViewModel.Support
{
	public class SingletonObject
	{
		private SingletonObject() { }

		private static SingletonObject m_SingletonObject = new SingletonObject();

		public static SingletonObject SingletonObjectInstance
		{
			get { return m_SingletonObject; }
		}

		/// <summary>
		/// Stays null until SetTempDirectory runs, which the CAnalysis.ContainerAnalysis setter
		/// does on each assignment.
		/// </summary>
		private string m_TemporaryDirectory;

		public string TemporaryDirectory
		{
			get { return m_TemporaryDirectory; }
		}

		public void SetTempDirectory(String directorypath)
		{
			m_TemporaryDirectory = directorypath;
		}

	}
}
