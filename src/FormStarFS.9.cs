/*
 * Holds one category's discipline, participant count and numeric limits, and builds its display
 * text from category, discipline and participant count.
 */
using System.Windows.Forms;
using NLog;
namespace StarFS;

public partial class FormStarFS : Form
{
	public class CategoryComboItem
	{
		public string Category { get; set; }

		public string Discipline { get; set; }

		public int CategoryId { get; set; }

		public int NrOfParticipants { get; set; }

		public int GoodMin { get; set; }

		public int GoodMax { get; set; }

		public int PracticeMin { get; set; }

		public int PracticeMax { get; set; }

		public int MaxNrOfTexts { get; set; }

		public int Protocol { get; set; }

		public override string ToString()
		{
			string text = Category;
			// The discipline is appended only when it is neither "Singel" nor empty, so a
			// discipline "Par" yields "Name (Par)".
			if (Discipline != "Singel" && Discipline != string.Empty)
			{
				text = text + " (" + Discipline + ")";
			}
			// A count of zero is left out; 12 appends "  - 12 deltagare".
			if (NrOfParticipants != 0)
			{
				text = text + "  - " + NrOfParticipants.ToString() + " deltagare";
			}
			return text;
		}
	}

	private static readonly Logger Logger = LogManager.GetCurrentClassLogger();
}
