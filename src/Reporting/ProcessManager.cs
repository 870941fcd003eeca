/*
 * Serializable holder for a list of WProcess records. The list is created once, and only its
 * contents change.
 */
using System;
using System.Collections.Generic;

namespace Jalnetia.Reporting
{
	[Serializable]
	public class ProcessManager
	{
		private readonly List<WProcess> processList;
		
		public List<WProcess> ProcessList {
			get { return processList; }
		}
		
		public ProcessManager()
		{
			processList = new List<WProcess>();
		}
	}
}
