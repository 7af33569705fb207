// Stand-in for Outlook's AppointmentItem: the members AssessmentRepository and the add-in call.
using System;

namespace Microsoft.Office.Interop.Outlook
{
	public interface AppointmentItem : ItemEvents_10_Event
	{
		DateTime Start { get; set; }

		DateTime End { get; set; }

		string Subject { get; set; }

		UserProperties UserProperties { get; }

		void Save();

		void Delete();
	}
}
