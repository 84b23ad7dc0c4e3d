using System;

namespace DralaVan.Modules.Schedule.Models
{
	/// <summary>
	/// Describes one employment record by its id and the location, position and department it
	/// belongs to. Each of these is a small nested type with an Id and a Name.
	/// </summary>
	public class EmploymentInfoModel
	{
		public Guid EmploymentId { get; set; }
		public SimpleLocationModel Location { get; set; }
		public SimplePositionModel Position { get; set; }
		public SimpleDepartmentModel Department { get; set; }

		public class SimpleLocationModel
		{
			public Guid Id { get; set; }
			public string Name { get; set; }
		}

		/// <summary>
		/// Also carries a Color and a PositionCode, which the location and department types lack.
		/// </summary>
		public class SimplePositionModel
		{
			public Guid Id { get; set; }
			public string Name { get; set; }
            public string Color { get; set; }
			public string PositionCode { get; set; }
		}

		public class SimpleDepartmentModel
		{
			public Guid Id { get; set; }
			public string Name { get; set; }
		}
	}
}
