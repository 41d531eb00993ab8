/*
 * Divides a machine's day into 10-minute steps and lists only the steps that finished before a
 * given moment.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Ralvero.VALVARIO.EnOceanSensorDataPlugin;
using Ralvero.VALVARIO.KMLib;
using Ralvero.Common.Data;



namespace Ralvero.VALVARIO.AndonPlugin.Controls
{
	class DataResultFor10MinuteSteps : DataResult
	{
		public List<TimeSpan> ValidTimes
		{
			// Stops at the first offset that does not start at least 600 seconds before DateTime.
			// At 10:25, 10:10 is kept and 10:20 ends the list.
			get { return Times.TakeWhile(x => DateOnly + x < this.DateTime - StepSec.Sec()).ToList(); }
		}
		public DateTime DateTime { get; private set; }

		public DataResultFor10MinuteSteps(MachineInfo mcInfo, DateTime dateTime)
			: base(mcInfo, dateTime.Date, null)
		{
			// The base gets only the date, so the time of day is kept here for ValidTimes.
			this.DateTime = dateTime;
		}

		protected override int StepSec
		{
			get
			{
				return IntMixIn.Minute(10).TotalSeconds.ToInt();
			}
		}
	}
}
