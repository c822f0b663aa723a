using Soneta.Business;
using Soneta.Business.Db;
using Soneta.Business.UI;
using Soneta.Types;
using Soneta.Tools;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Linq.Expressions;
using dorbenor.timetracking.pracazdalna;
using Soneta.Business.App;
using Soneta.Kadry;
using System.CodeDom.Compiler;
using Soneta.Workflow;
namespace dorbenor.timetracking.pracazdalna.Model
{
    [GeneratedCode("Soneta.CodeGenerators", "4")]
    public partial class TimeTrackingPracaZdalnaModule: Module
    {
        private static ModuleInfo moduleInfo;
        public static TimeTrackingPracaZdalnaModule GetInstance(ISessionable session)
        {
            return (session == null ? null : session.Session?.Modules[moduleInfo]) as TimeTrackingPracaZdalnaModule;
        }

        private TimeTrackingPracaZdalnaModule(Session session) : base(session)
        {}

	    private dorbenor.timetracking.Core.TimeTrackingCoreModule moduleTimeTrackingCore;
	    [Browsable(false)]
	    public dorbenor.timetracking.Core.TimeTrackingCoreModule TimeTrackingCore
	    {
	        get
	        {
		        return ((this.moduleTimeTrackingCore) ?? (this.moduleTimeTrackingCore = dorbenor.timetracking.Core.TimeTrackingCoreModule.GetInstance(this.Session)));
	        }
	    }
	    private Soneta.Core.CoreModule moduleCore;
	    [Browsable(false)]
	    public Soneta.Core.CoreModule Core
	    {
	        get
	        {
		        return ((this.moduleCore) ?? (this.moduleCore = Soneta.Core.CoreModule.GetInstance(this.Session)));
	        }
	    }
	    private Soneta.Kadry.KadryModule moduleKadry;
	    [Browsable(false)]
	    public Soneta.Kadry.KadryModule Kadry
	    {
	        get
	        {
		        return ((this.moduleKadry) ?? (this.moduleKadry = Soneta.Kadry.KadryModule.GetInstance(this.Session)));
	        }
	    }
	    private Soneta.Workflow.WorkflowModule moduleWorkflow;
	    [Browsable(false)]
	    public Soneta.Workflow.WorkflowModule Workflow
	    {
	        get
	        {
		        return ((this.moduleWorkflow) ?? (this.moduleWorkflow = Soneta.Workflow.WorkflowModule.GetInstance(this.Session)));
	        }
	    }
    	    public static readonly TableInfo RejPracyZdalnejTableInfo;
	    private static KeyInfo keyInfoRejestracjaPracyZdalnejDefinicja;
	    private static KeyInfo keyInfoRejestracjaPracyZdalnejPracownik;
	    private static KeyInfo keyInfoRejestracjaPracyZdalnejKierownik;
	    private static KeyInfo keyInfoRejestracjaPracyZdalnejAnulowanieKierownik;
	    private static KeyInfo keyInfoRejestracjaPracyZdalnejWFWorkflow;
	    private static KeyInfo keyInfoRejestracjaPracyZdalnejAnulowanieWFWorkflow;
	    private static KeyInfo keyInfoRejestracjaPracyZdalnejDefPracaZdalna;
	    private static KeyInfo keyInfoRejestracjaPracyZdalnejWgNumer;
	    private static KeyInfo keyInfoRejestracjaPracyZdalnejWgPracownikWfWorkflow;
	    private static KeyInfo keyInfoRejestracjaPracyZdalnejWgPracownikDefinicja;
	    private static KeyInfo keyInfoRejestracjaPracyZdalnejWgPracownikDefinicjaWfWorkflow;
	    private static KeyInfo keyInfoRejestracjaPracyZdalnejNumerWgSymboluDokumentu;
	    private static KeyInfo keyInfoRejestracjaPracyZdalnejNumerWgNumeruDokumentu;
    	    public static readonly TableInfo DniPracyZdalnejTableInfo;
	    private static KeyInfo keyInfoDzienPracyZdalnejRejestracjaPracyZdalnej;
	    private static KeyInfo keyInfoDzienPracyZdalnejPracownik;
	    private static KeyInfo keyInfoDzienPracyZdalnejDefPracaZdalna;
	    private static KeyInfo keyInfoDzienPracyZdalnejRejLokalPrZdalna;
	    private static KeyInfo keyInfoDzienPracyZdalnejWgPracownikDataAnulowany;
	    private static KeyInfo keyInfoDzienPracyZdalnejWgPracownikRejLokalPrZdalna;
	    private static KeyInfo keyInfoDzienPracyZdalnejWgRejestracjaPracyZdalnejData;
    	    public static readonly TableInfo RejLokalPrZdalneTableInfo;
	    private static KeyInfo keyInfoRejLokalPrZdalnaRejestracjaPracyZdalnej;
	    private static KeyInfo keyInfoRejLokalPrZdalnaPracownik;
	    private static KeyInfo keyInfoRejLokalPrZdalnaLokalPrZdalna;
    	    public static readonly TableInfo LokalePrZdalnaTableInfo;
	    private static KeyInfo keyInfoLokalPrZdalnaPracownik;
	    private static KeyInfo keyInfoLokalPrZdalnaWgPracownikDomyslny;
	    private static KeyInfo keyInfoLokalPrZdalnaWgPracownikZablokowany;
    	    public static readonly TableInfo WorksFromHomeTableInfo;
	    private static KeyInfo keyInfoWorkFromHomePracownik;
	    private static KeyInfo keyInfoWorkFromHomeTypWorkFromHome;
    	    public static readonly TableInfo TypyWorkFromHomeTableInfo;
	    private static KeyInfo keyInfoTypWorkFromHomeWgNazwa;
    	    public static readonly TableInfo WorksFromAbroadTableInfo;
	    private static KeyInfo keyInfoWorkFromAbroadDefinicja;
	    private static KeyInfo keyInfoWorkFromAbroadPracownik;
	    private static KeyInfo keyInfoWorkFromAbroadKierownik;
	    private static KeyInfo keyInfoWorkFromAbroadAnulowanieKierownik;
	    private static KeyInfo keyInfoWorkFromAbroadWFWorkflow;
	    private static KeyInfo keyInfoWorkFromAbroadAnulowanieWFWorkflow;
	    private static KeyInfo keyInfoWorkFromAbroadDefPracaZdalna;
	    private static KeyInfo keyInfoWorkFromAbroadDzialWydzialu;
	    private static KeyInfo keyInfoWorkFromAbroadWgNumer;
	    private static KeyInfo keyInfoWorkFromAbroadWgPracownikWfWorkflow;
	    private static KeyInfo keyInfoWorkFromAbroadWgPracownikDefinicja;
	    private static KeyInfo keyInfoWorkFromAbroadWgPracownikDefinicjaWfWorkflow;
	    private static KeyInfo keyInfoWorkFromAbroadNumerWgSymboluDokumentu;
	    private static KeyInfo keyInfoWorkFromAbroadNumerWgNumeruDokumentu;
    	    public static readonly TableInfo BilanWorksAbroadTableInfo;
	    private static KeyInfo keyInfoBilanWorkAbroadPracownik;


	    public RejPracyZdalnej RejPracyZdalnej
	    {
		    get
		    {
                return (RejPracyZdalnej) Session.Tables[RejPracyZdalnejTableInfo];
		    }
	    }
	    public DniPracyZdalnej DniPracyZdalnej
	    {
		    get
		    {
                return (DniPracyZdalnej) Session.Tables[DniPracyZdalnejTableInfo];
		    }
	    }
	    public RejLokalPrZdalne RejLokalPrZdalne
	    {
		    get
		    {
                return (RejLokalPrZdalne) Session.Tables[RejLokalPrZdalneTableInfo];
		    }
	    }
	    public LokalePrZdalna LokalePrZdalna
	    {
		    get
		    {
                return (LokalePrZdalna) Session.Tables[LokalePrZdalnaTableInfo];
		    }
	    }
	    public WorksFromHome WorksFromHome
	    {
		    get
		    {
                return (WorksFromHome) Session.Tables[WorksFromHomeTableInfo];
		    }
	    }
	    public TypyWorkFromHome TypyWorkFromHome
	    {
		    get
		    {
                return (TypyWorkFromHome) Session.Tables[TypyWorkFromHomeTableInfo];
		    }
	    }
	    public WorksFromAbroad WorksFromAbroad
	    {
		    get
		    {
                return (WorksFromAbroad) Session.Tables[WorksFromAbroadTableInfo];
		    }
	    }
	    public BilanWorksAbroad BilanWorksAbroad
	    {
		    get
		    {
                return (BilanWorksAbroad) Session.Tables[BilanWorksAbroadTableInfo];
		    }
	    }


    }
}
