/*
 * Event data carrying a list of tour group student rows, which is kept as the same list reference
 * and exposed read-only through Students.
 */
using System;
using System.Collections.Generic;
using SelnoVel.Stars.DataSets;

namespace SelnoVel.Stars
{
	class TourGroupAirportStudentEventArgs : EventArgs
	{
		public TourGroupAirportStudentEventArgs(IList<TourGroupDetail.TOUR_GROUP_STUDENTSRow> students)
		{
			Students = students;
		}

		public IList<TourGroupDetail.TOUR_GROUP_STUDENTSRow> Students { get; private set; }
	}
}
