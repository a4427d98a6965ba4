/*
 * Declares the program's report classes; each is a ReportClass whose constructor sets the summary
 * title, and the diploma report also adds one subreport document.
 */
using CrystalDecisions.CrystalReports.Engine;

namespace StarFS.Rapporter
{
    public class crTidsschema : ReportClass
    {
        public crTidsschema()
        {
            // This is the report's own summary title; FormPrintPreview.SetReport takes its window
            // title as a separate argument.
            SummaryInfo.ReportTitle = "Tidsschema";
        }
    }

    public class crSpolschema : ReportClass
    {
        public crSpolschema()
        {
            SummaryInfo.ReportTitle = "Spolschema";
        }
    }

    public class crDeltagarförteckning : ReportClass
    {
        public crDeltagarförteckning()
        {
            SummaryInfo.ReportTitle = "Deltagarförteckning";
        }
    }

    public class crUppvärmningsgrupper : ReportClass
    {
        public crUppvärmningsgrupper()
        {
            SummaryInfo.ReportTitle = "Uppvärmningsgrupper";
        }
    }

    public class crDiplom : ReportClass
    {
        public crDiplom()
        {
            SummaryInfo.ReportTitle = "Diplom";
            // The subreport that lists the element texts of the skater's discipline.
            Subreports.Add(new ReportDocument());
        }
    }

    public class crResultatlista : ReportClass
    {
        public crResultatlista()
        {
            SummaryInfo.ReportTitle = "Resultatlista";
        }
    }

    public class crResultatlistaKontroll : ReportClass
    {
        public crResultatlistaKontroll()
        {
            SummaryInfo.ReportTitle = "Resultatlista för avstämning";
        }
    }
}
