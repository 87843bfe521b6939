using System;
using System.Windows.Forms;

using qpBase;
using NM_QLPF_FORMS;
using System.Data;

using  NM_QPBASE;
using NM_MAIN;

internal class ShellFormSamples
{
        private QlFormSamples _form;
        private PropsetVis    _tblPropv;

        private DataTable   m_tblsmpls;
        private ModStatusFlags _modstatus;
        private unsafe LabHeadFull* _labHdwrk;
        private int _nprops;
        private int _nSmplRecs;

        // reference to _tblPropv could be made a property
        private PropsetVis getPropTblv()
        {
            return _tblPropv;   // reference to PropsetVis object for the data table
        }

        private DataTable getTblSmpls()
        {
            return m_tblsmpls; // data table class member
        }

        private int getoRemark()
        {
            // Ordinal of the Remark column: Exclude is 0 and Sample is 1, then come _nprops test
            // columns, so with 3 props Remark sits at 5.
            return _nprops + 2;
        }

        private DataColumnChangeEventHandler _valSmplhandler;
        private bool _isHookedValSmpl;
        private void hookValSmpl()
        {
            // The flag keeps the handler from being attached twice, which would validate each
            // change twice.
            if (!_isHookedValSmpl)
            {
                var d7 = new DataColumnChangeEventHandler(columnChange);
                // The same delegate is kept so that -= in unhookValSmpl removes the instance that
                // was added.
                _valSmplhandler = d7;   // detach later
                m_tblsmpls.ColumnChanging += d7;
                _isHookedValSmpl = true;
            }
        }

        private void unhookValSmpl()
        {
            if (_isHookedValSmpl)
            {
                m_tblsmpls.ColumnChanging -= _valSmplhandler;
                _isHookedValSmpl = false;
            }
        }

        private void clearChecks()
        {
            var rows = m_tblsmpls.Select();
            var nsms = rows.Length;
            for (var j = 0; j < nsms; j++)
            {
                // The cast expects Exclude to hold a bool; the column defaults to false, so new
                // rows satisfy it.
                var iimport = (bool)rows[j][0, DataRowVersion.Current];
                if (iimport)
                    rows[j][0] = "False";
            }
        }

        /// <summary>
        /// <returns><see cref="Int32"/></returns>
        /// </summary>
        private unsafe int loadtblPropsV()
        {
            // must be able to call this for updates
            var proptvis = _tblPropv;
            // Reads props through the _labHdwrk pointer, so _labHdwrk must have been set first;
            // the constructor leaves it null.
            proptvis.dataFromPropset(&_labHdwrk->props);
            return proptvis.getnDataRows();
        }

        /**
        * <summary>
        * create a table for samples
        * do not yet bind it to the view
        * mostly we want to set the style that distinguishes read only from editable
        * </summary>
        */
        private void bldTblSamples()
        {
            if (m_tblsmpls == null)
                m_tblsmpls = new DataTable(); // new Data Table

            // build a data table for the samples
            // add current props
            string cname;
            DataColumn dc;

            var tpropsv = _tblPropv;

            // add a place to checkmark for exclusion
            m_tblsmpls.Columns.Add("Exclude", typeof(Boolean)); // always first
            // Unchecked by default, so rows added through the grid start out included.
            m_tblsmpls.Columns["Exclude"].DefaultValue = false;    // per space saving unmarked

            m_tblsmpls.Columns.Add("Sample", typeof(Int32));
            dc = m_tblsmpls.Columns["Sample"];
            // Unique stops two rows from having the same sample number; a duplicate throws when it
            // is set.
            dc.Unique = true;
            // get names from cross table
            for (var j = 0;j < _nprops; j++)
            {
                cname = tpropsv.getDataRow(j).smpropname;
                m_tblsmpls.Columns.Add(cname, typeof(String));
                // Test columns take ordinals 2..._nprops+1, in the order of the PropsetVis rows;
                // columnChange relies on this range.
                dc = m_tblsmpls.Columns[j + 2];
                // A blank default lets a new row pass validation until a value is entered.
                dc.DefaultValue = ""; // may want to make this a constraint
            } // for j

            // remark column is the one at the end
            m_tblsmpls.Columns.Add("Remark", typeof(String));
            m_tblsmpls.Columns["Remark"].DefaultValue = "";

            // default permissions
            m_tblsmpls.DefaultView.AllowEdit = true;
            m_tblsmpls.DefaultView.AllowNew = true;
            m_tblsmpls.DefaultView.AllowDelete = true;
        }

        /**
        * <summary>
        * check for valid property entries
        * </summary>
        * <param name="sender"></param>
        * <param name="e"></param>
        */
        private void columnChange(Object sender, DataColumnChangeEventArgs e)
        {
            string newValue;
            if (e.ProposedValue == null)
            {
                newValue = ""; // never null ?
            }
            else
                newValue = e.ProposedValue.ToString();

            var col = e.Column;
            var cindx = col.Ordinal;
            switch (cindx)
            {
                case 0:  // import is check column
                    break;
                case 1:  // sample nr, unknown at this time, skip
                    break;
                default:
                    {
                        // Only test columns are checked; Remark, at _nprops+2, takes free text.
                        if (cindx <= (_nprops + 1))   // test columns
                        {
                            var emsg = "Invalid Test Result entry: must be a number, or blank";
                            var dval = DnGlobals.smtof(newValue);

                            // we must allow blanks (forcedNaNs) as well as valid reads
                            var vok = (int)(((dval >= Module1.quantMinAE) && (dval <= Module1.quantMaxAE)) ? 1 : 0);
                            if (vok == 0)
                            {
                                // smtof gives double.MinValue for a blank entry, so blanks are
                                // accepted as well.
                                vok = (int)((dval == double.MinValue) ? 1 : 0);

                                if (vok == 0)
                                {
                                    // The error only marks the cell; the proposed value is still
                                    // stored.
                                    e.Row.SetColumnError(col, emsg);
                                    break;
                                }

                            }
                            // Clears any earlier error on this cell once the entry is valid.
                            e.Row.SetColumnError(col, "");
                        }
                    }
                    break;
            } // switch
        }

        public unsafe ShellFormSamples()
        {
            _labHdwrk = null;
        }

        public void run()
        {
            _form.ShowDialog();
        }

        /**
        * <summary>
        * get the modal status to carry back to Main
        * </summary>
        * <returns></returns>
        */
        public int getModStatus()
        {
            return _modstatus.getStatusInt();
        }
}
