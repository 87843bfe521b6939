using System;
using System.Data;

using NM_QPPORT_F3;

namespace NM_MAIN
{ 

/**
* <summary>
* Holds Access to Data table Base for Sample Sets being displayed to the User via the Shell Import Set Form
* This holds the set information about the Samples Sets being imported from the FS Instrument into the
* Quantum Lab M.
* </summary>
*/
public partial class LabsetTblInfo
{
    public static string m_sssel_tbl_name = "SampleSets";
    /**
    * local reference to the Sample Sets Data Table
    */
    private DataTable _tblSsets;

    public string[] m_sscolCaptions;

    /**
    * <summary>
    *  Start by establishing the Data Table for Sample Sets. This table is loaded by
    *  the qp_FS_ImportSetShellN.dll needed AND by the ShellForm.dll (ImportSetForm)
    *  </summary>
    */
    public LabsetTblInfo()
    {
        // Create Table and add our name.
        var tblSsets = new DataTable();
        _tblSsets = tblSsets;  // set local reference to table
        _tblSsets.TableName = m_sssel_tbl_name; // if ever needed

        // these are the column captions Used by the user facing Import Set Form
        m_sscolCaptions = new string[8];
        m_sscolCaptions[0] = "Imported";
        m_sscolCaptions[1] = "Id";
        m_sscolCaptions[2] = "Item";
        m_sscolCaptions[3] = "Lot";
        m_sscolCaptions[4] = "Lab";
        m_sscolCaptions[5] = "Projname";
        m_sscolCaptions[6] = "Projnr";
        m_sscolCaptions[7] = "BKEY";
    }

    /**
    * <summary>
    * Main init of parent and client classes, start out with no local Set Recs
    * </summary>
    * <returns></returns>
    */
    public int ini()
    {
        // Column setup must run exactly once per table; a second call would try to add the same
        // captions again, and DataTable rejects duplicate column names.
        return iniSets();
    }

    /**
    * <summary>
    *    INIT Samples Sets -- keep it very simple, included Column 0 (the importS checkbox), to be added
    * </summary>
    * <returns>0</returns>
    */
    public  int iniSets()
    {
        // Column order must match m_sscolCaptions and addrec, which writes cells by index 0..7;
        // inserting a column here shifts every index.
        _tblSsets.Columns.Add(m_sscolCaptions[0], typeof(Boolean));   // Import Set checkbox
        _tblSsets.Columns.Add(m_sscolCaptions[1], typeof(String));    // Set Id
        _tblSsets.Columns.Add(m_sscolCaptions[2], typeof(String));    // Description
        _tblSsets.Columns.Add(m_sscolCaptions[3], typeof(String));    // Lot Nr
        _tblSsets.Columns.Add(m_sscolCaptions[4], typeof(String));    // Lab Nr
        _tblSsets.Columns.Add(m_sscolCaptions[5], typeof(String));    // Proj Name
        _tblSsets.Columns.Add(m_sscolCaptions[6], typeof(String));    // Proj Nr
        _tblSsets.Columns.Add(m_sscolCaptions[7], typeof(BKEYgc));    // Instrument Samples Key BDATE+GUID

        return 0;
    }

    /**
    * <summary>
    * Destructor like method
    * </summary>
    */
    public  void dst()
    {
        // Releases the shared recently-imported list; the table itself is left as it is.
        RecentlyImportedSmplSets.get().rel();
    }

    /**
    * <summary>
    * return the data table with the samples in it
    * </summary>
    * <returns></returns>
    */
    public DataTable getaSsets()
    {
        return _tblSsets;
    }

    public int getnrecs()
    {
        return _tblSsets.Rows.Count;
    }

    public void clear()
    {
        _tblSsets.Clear();
    }

    /**
    * <summary>
    * Pass in existing set info and the import checkbox setting.
    * from: https://msdn.microsoft.com/en-us/library/y31yhkeb(v=vs.90).aspx
    *
    * so we have decided to keep addrec unsafe (fwiw), but must use unsafe c# for direct access to structure
    * pointer to the LabsetRecInfo.
    * </summary>
    * <param name="setinfo"></param>
    */
    public unsafe void addrec(LabsetRecInfo* setinfo, bool isimported)
    {
        // create a gc to hold the Instrument Samples Key BDATE+GUID
        var row1 = _tblSsets.NewRow();
        // Only lot and lab are copied into the key; rows are told apart by this object rather than
        // by the display strings.
        var labbkey = new BKEYgc();
        labbkey.lot = setinfo->lot;
        labbkey.lab = setinfo->lab;

        // id/seqnr, item/description, lot nr, lab nr, proj name, proj number
        var checkbxsetting = (isimported) ? "true" : "false";
        // The string is stored in a Boolean column, so the table converts it; "true" and "false"
        // both parse.
        row1[0] = checkbxsetting;
        // Each character field goes through Module1.gap before it becomes a string, so the shown
        // text is whatever gap returns for that field.
        row1[1] = new string(Module1.gap(setinfo->id));
        row1[2] = new string(Module1.gap(setinfo->item));
        row1[3] = new string(Module1.gap(setinfo->lot_nr));
        row1[4] = new string(Module1.gap(setinfo->lab_nr));
        row1[5] = new string(Module1.gap(setinfo->project_name));
        row1[6] = new string(Module1.gap(setinfo->project_number));
        row1[7] = labbkey;
        _tblSsets.Rows.Add(row1);
    }

    /**
    * <summary>
    * clear the import column where user may have already checked and canceled
    * </summary>
    */
    public void clearRecentimports()
    {
        // The recent-import list is cleared first, then every row's checkbox is reset, so the list
        // and the column agree after a cancel.
        RecentlyImportedSmplSets.get().clear();
        var nrow = _tblSsets.Rows.Count;
        for (var j = 0; j < nrow; j++)
            _tblSsets.Rows[j][0] = "False";
    }

    /**
    * <summary>
    * Set up for col names
    * </summary>
    * <param name="xcol"></param>
    * <returns></returns>
    */
    public string getsscolname(int xcol)
    {
        // xcol must be 0..7; anything else throws IndexOutOfRangeException.
        return m_sscolCaptions[xcol];
    }

    /**
    * <summary>
    * replace and reload
    * this is the re-load - called by parent for both initial and re-load
    * </summary>
    * <returns></returns>
    */
    public int ssetsreload()
    {
        // Clear drops rows but keeps the columns, so a reload refills the same layout without
        // calling iniSets again.
        _tblSsets.Clear();
        return loadrawssets();
    }
}
} // ns
