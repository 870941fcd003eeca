/*
 * Serializable record of one named process: its start and end times, free-text details, and flags
 * for whether it has started and finished. Each property is set independently by callers, and
 * nothing here ties the flags to the times.
 */
using System;

namespace Jalnetia.Reporting
{
	[Serializable]
	public class WProcess
	{
		private DateTime start;
		public DateTime Start {
			
			get { return start; }
			set { start = value; }
		}
		
		private DateTime end;
		public DateTime End {
			
			get { return end; }
			set { end = value;}
		}
		
		private string name;
		public string Name {
			
			get { return name; }
			set { name = value; }
		}
		
		private string details;
		public string Details {
			get { return details; }
			set { details = value; }
		}
		
		private bool started;
		public bool Started {
			
			get { return started; }
			set { started = value; }
		}
		
		private bool finished;
		public bool Finished {
			
			get { return finished; }
			set { finished = value; }
		}
	}
}
