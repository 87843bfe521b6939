/*
 * Runs a random-sampling report. The dialog collects its settings, which getArgs writes into an
 * argument block allocated with @new. That block and a report object go to eer, and eda runs only
 * when eer returns zero. Also wraps lab-name accessors and forwards summary reports to a shared
 * instance.
 */
using System.Windows.Forms;

partial class Module1
{
    internal static unsafe void RunRandomSampling(string smProjid, string smProjname, string smItemname)
    {
        ShellDlgRansam dialog = new ShellDlgRansam();
        dialog.ini(smProjid, smProjname, smItemname);
        // Cancelling the dialog returns before anything is allocated, so this path needs no
        // cleanup.
        if (!dialog.runDlg())
        {
            return;
        }

        NM_MAIN.SrandomArgs* args = (NM_MAIN.SrandomArgs*)@new(248u);
        if (args != null)
        {
            args = fgv(args);
        }

        NM_MAIN.ShellRptRansam* report = (NM_MAIN.ShellRptRansam*)@new(28u);
        if (report != null)
        {
            ecx((NM_MAIN.ShellRptBase*)report);
        }

        dialog.getArgs(args);
        int result = eer(report, args);
        // Any result other than 0 or -94 is ignored, and the cleanup below runs in every case.
        if (result == 0)
        {
            eda((NM_MAIN.ShellRptBase*)report);
        }
        else if (result == -94)
        {
            cqc(fsi(cqd(), 0u), 67108864u);
        }

        // Each object gets its matching teardown call before delete, in the reverse order of
        // creation.
        if (report != null)
        {
            ecy((NM_MAIN.ShellRptBase*)report);
            delete((void*)report);
        }
        if (args != null)
        {
            fha(args);
            delete((void*)args);
        }
    }

    internal static unsafe sbyte* LabnamesName(NM_MAIN.LabnamesFromDB* labnames)
    {
        return gas((NM_QPDB_F3.LabRowsSelect*)labnames);
    }

    internal static unsafe long LabnamesKey(NM_MAIN.LabnamesFromDB* labnames)
    {
        return ftc((NM_QPDB_F3.LabRowsSelect*)labnames);
    }

    internal static unsafe void RunSummaryReport(NM_MAIN.MnuRptsds spec, NM_QPBASE.LabHeadFull* labhd)
    {
        ShellHi_RptSps.getInstance().run(spec, labhd);
    }
}
