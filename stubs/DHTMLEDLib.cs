// Stand-in for the DHTML Edit control's type library (DHTMLEDLib), a COM library of Internet
// Explorer that can't run here: only the command ids, statuses, option and table parameter that
// the program uses, plus one status that is not enabled.
namespace DHTMLEDLib
{
    public enum DHTMLEDITCMDID
    {
        DECMD_INSERTTABLE, DECMD_INSERTROW, DECMD_INSERTCOL, DECMD_INSERTCELL,
        DECMD_DELETEROWS, DECMD_DELETECOLS, DECMD_DELETECELLS, DECMD_SPLITCELL, DECMD_MERGECELLS,
        DECMD_MAKE_ABSOLUTE, DECMD_BRING_FORWARD, DECMD_SEND_BACKWARD, DECMD_BRING_TO_FRONT,
        DECMD_SEND_TO_BACK, DECMD_BRING_ABOVE_TEXT, DECMD_SEND_BELOW_TEXT
    }

    public enum DHTMLEDITCMDF { DECMDF_DISABLED, DECMDF_ENABLED }

    public enum OLECMDEXECOPT { OLECMDEXECOPT_DONTPROMPTUSER }

    public class DEInsertTableParam
    {
        public int NumRows;
        public int NumCols;
        public string Caption;
        public string CellAttrs;
        public string TableAttrs;
    }

    public class DEInsertTableParamClass : DEInsertTableParam
    {
    }
}
