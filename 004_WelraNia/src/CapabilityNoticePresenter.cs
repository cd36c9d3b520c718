internal class CapabilityNoticePresenter
{
    internal async System.Threading.Tasks.Task ShowMessageAsync(bool isSilent)
    {
        Dispatcher.cbc.Invoke((System.Func<CapabilityReader, System.Threading.Tasks.Task>)AsyncBuilders.cn.bdc.Invoke(RequestFactory.cba.Invoke(), new System.Func<CapabilityReader, System.Threading.Tasks.Task>(ShowNoticeAsync)));
        await TaskStarter.bjr(new System.Func<UdpDeviceBridge, System.Threading.Tasks.Task>(async bridge => await TaskRunner.bka.Invoke(bridge, isSilent)));
    }


    private async System.Threading.Tasks.Task ShowNoticeAsync(CapabilityReader reader)
    {
        System.Text.StringBuilder notice = (System.Text.StringBuilder)RuntimeServices.aw.amz.Invoke();
        CapabilityReader.CapabilityFlags flags = FlagsReader.caz.Invoke(reader);
        if ((flags & CapabilityReader.CapabilityFlags.Option1) == CapabilityReader.CapabilityFlags.Option1)
        {
            RuntimeServices.cd.aze.Invoke(RuntimeServices.cd.aze.Invoke(RuntimeServices.cd.aze.Invoke(RuntimeServices.cd.aze.Invoke(notice, Module1.pw<string>(-1606078690)), Module1.qc<string>(208186971)), Module1.pw<string>(1516434605)), Module1.qk<string>(-1073740332));
        }

        if ((flags & CapabilityReader.CapabilityFlags.Option2) == CapabilityReader.CapabilityFlags.Option2)
        {
            RuntimeServices.cd.aze.Invoke(RuntimeServices.cd.aze.Invoke(RuntimeServices.cd.aze.Invoke(RuntimeServices.cd.aze.Invoke(RuntimeServices.cd.aze.Invoke(notice, Module1.qm<string>(17223764)), Module1.qg<string>(-662130781)), Module1.qe<string>(-1198668794)), Module1.qc<string>(1772319154)), Module1.qc<string>(-2046427829));
        }

        if ((flags & CapabilityReader.CapabilityFlags.Option4) == CapabilityReader.CapabilityFlags.Option4)
        {
            RuntimeServices.cd.aze.Invoke(RuntimeServices.cd.aze.Invoke(RuntimeServices.cd.aze.Invoke(RuntimeServices.cd.aze.Invoke(notice, Module1.qm<string>(1044082489)), Module1.qk<string>(-1073739068)), Module1.py<string>(-305601539)), Module1.qc<string>(-2046427829));
        }

        if ((flags & CapabilityReader.CapabilityFlags.Option8) == CapabilityReader.CapabilityFlags.Option8)
        {
            RuntimeServices.cd.aze.Invoke(RuntimeServices.cd.aze.Invoke(RuntimeServices.cd.aze.Invoke(RuntimeServices.cd.aze.Invoke(RuntimeServices.cd.aze.Invoke(RuntimeServices.cd.aze.Invoke(RuntimeServices.cd.aze.Invoke(RuntimeServices.cd.aze.Invoke(notice, Module1.pu<string>(-364911539)), Module1.pu<string>(-364911479)), Module1.qm<string>(-1888943038)), Module1.pu<string>(-364911563)), Module1.qe<string>(-464864347)), Module1.qe<string>(-1198668794)), Module1.pw<string>(671741254)), Module1.qi<string>(-2147482155));
        }

        if (((int)flags & Module1.qe<int>(859972659)) == Module1.qe<int>(859972659))
        {
            RuntimeServices.cd.aze.Invoke(RuntimeServices.cd.aze.Invoke(RuntimeServices.cd.aze.Invoke(RuntimeServices.cd.aze.Invoke(notice, Module1.qa<string>(603687134)), Module1.qi<string>(-2147480891)), Module1.pw<string>(-1663744981)), Module1.py<string>(36839643));
        }

        if (((int)flags & Module1.pu<int>(1782573235)) == Module1.qe<int>(1141075786))
        {
            RuntimeServices.cd.aze.Invoke(RuntimeServices.cd.aze.Invoke(RuntimeServices.cd.aze.Invoke(RuntimeServices.cd.aze.Invoke(RuntimeServices.cd.aze.Invoke(notice, Module1.py<string>(-1327911170)), Module1.qi<string>(-2147480849)), Module1.qi<string>(-2147480839)), Module1.qm<string>(523116664)), Module1.py<string>(36839643));
        }

        if (((int)flags & Module1.pw<int>(436311368)) == Module1.qa<int>(-59810484))
        {
            RuntimeServices.cd.aze.Invoke(RuntimeServices.cd.aze.Invoke(RuntimeServices.cd.aze.Invoke(RuntimeServices.cd.aze.Invoke(notice, Module1.qc<string>(1037837440)), Module1.qc<string>(208186971)), Module1.pu<string>(-364911609)), Module1.qa<string>(-126202815));
        }

        if (((int)flags & Module1.qg<int>(1330513076)) == Module1.qg<int>(1330513076))
        {
            RuntimeServices.cd.aze.Invoke(RuntimeServices.cd.aze.Invoke(RuntimeServices.cd.aze.Invoke(RuntimeServices.cd.aze.Invoke(RuntimeServices.cd.aze.Invoke(RuntimeServices.cd.aze.Invoke(RuntimeServices.cd.aze.Invoke(RuntimeServices.cd.aze.Invoke(notice, Module1.qc<string>(43434290)), Module1.qe<string>(846819928)), Module1.qk<string>(-1073738854)), Module1.py<string>(-83201542)), Module1.qa<string>(918513853)), Module1.pw<string>(-687130077)), Module1.qk<string>(-1073738995)), Module1.py<string>(36839643));
        }

        if (((int)flags & Module1.qm<int>(456343427)) == Module1.py<int>(938195145))
        {
            RuntimeServices.cd.aze.Invoke(RuntimeServices.cd.aze.Invoke(RuntimeServices.cd.aze.Invoke(RuntimeServices.cd.aze.Invoke(notice, Module1.pu<string>(-364911693)), Module1.py<string>(-1928426261)), Module1.qi<string>(-2147480621)), Module1.pw<string>(371698063));
        }

        if (((int)flags & Module1.qc<int>(1248060984)) == Module1.qk<int>(1073743559))
        {
            RuntimeServices.cd.aze.Invoke(RuntimeServices.cd.aze.Invoke(RuntimeServices.cd.aze.Invoke(RuntimeServices.cd.aze.Invoke(RuntimeServices.cd.aze.Invoke(notice, Module1.pw<string>(1019642026)), Module1.pu<string>(-364911479)), Module1.pu<string>(-364911489)), Module1.pu<string>(-364911510)), Module1.qg<string>(-595924531));
        }

        if (((int)flags & Module1.qk<int>(1073744036)) == Module1.qi<int>(2213))
        {
            RuntimeServices.cd.aze.Invoke(RuntimeServices.cd.aze.Invoke(RuntimeServices.cd.aze.Invoke(RuntimeServices.cd.aze.Invoke(notice, Module1.qa<string>(-1737458683)), Module1.qe<string>(-870048950)), Module1.pw<string>(1183106989)), Module1.qa<string>(-126202815));
        }

        if (((int)flags & Module1.qc<int>(2141031777)) == Module1.qg<int>(785882131))
        {
            RuntimeServices.cd.aze.Invoke(RuntimeServices.cd.aze.Invoke(RuntimeServices.cd.aze.Invoke(RuntimeServices.cd.aze.Invoke(RuntimeServices.cd.aze.Invoke(notice, Module1.qe<string>(-878434253)), Module1.qc<string>(1519944817)), Module1.qa<string>(-389299331)), Module1.qa<string>(-1882390638)), Module1.pw<string>(371698063));
        }

        if (RuntimeServices.bk.aul.Invoke(notice) > 0)
        {
            await DialogService.bkd.Invoke(Module1.pw<string>(-15309255), RuntimeServices.ay.ard.Invoke(notice), System.Windows.MessageBoxButton.OK);
        }

        Dispatcher.cbc.Invoke((System.Func<CapabilityReader, System.Threading.Tasks.Task>)AsyncBuilders.cn.bdd.Invoke(RequestFactory.cbb(), new System.Func<CapabilityReader, System.Threading.Tasks.Task>(ShowNoticeAsync)));
    }
}
