/*
 * Reads strings from the assembly's embedded Monitor.MonitorResource table, for one key or many;
 * the one-key form returns the first entry of the many-key result.
 */
using System.Resources;
using System.Reflection;

namespace Monitor
{
	internal class ResourceFunctions
	{

		internal static string ID_STATISTICA_DataMinerFolderName
		{
			get { return "Deployment Scripts"; }
		}

		internal ResourceFunctions(string [] ids)
		{}

		internal static string Resources(string id)
		{
			string [] ids = ResourceFunctions.Resources(new string[]{id});
			if (ids != null)
			{
				return (ids[0]);
			}
			return null;
		}

		internal static string [] Resources(params string[] ids)
		{
			// ***************
			// Variables Begin
			// ***************
			int iSize=1;
			string [] retIDs = null;
			// *************
			// Variables End
			// *************
			iSize = ids.GetLength(0);
			if(iSize==0)
			{
				return null;
			}
			retIDs = new string[ids.GetLength(0)];
			ResourceManager resManager;
			resManager = new ResourceManager("Monitor.MonitorResource" , Assembly.GetExecutingAssembly());

			try
			{
				for (int iCount = 0;iCount < iSize ; iCount++)
				{
					// An unknown key makes GetObject return null and ToString throw; the catch
					// then discards every lookup, so two keys with the second unknown yield {null,
					// null}.
					retIDs[iCount] = resManager.GetObject(ids[iCount]).ToString();
				}
				return retIDs;
			}
			catch
			{
			}
			string [] emptyString = new string[iSize];
			return emptyString;
		}
	}
}
