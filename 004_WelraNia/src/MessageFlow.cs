using System;
using System.Text;
using System.Threading.Tasks;
using System.Windows;

internal static class MessageFlow
{
    private static _8x6KRccIfiFerx3sFqNilhKslIr.ItemNode activeTarget;

    internal static _8x6KRccIfiFerx3sFqNilhKslIr.ItemNode ActiveTarget
    {
        get
        {
            return activeTarget;
        }
        set
        {
            activeTarget = value;
        }
    }

    private static async Task ShowErrors(_8x6KRccIfiFerx3sFqNilhKslIr items)
    {
        _8x6KRccIfiFerx3sFqNilhKslIr.ItemGroup group = (_8x6KRccIfiFerx3sFqNilhKslIr.ItemGroup)c.ak.aqj(items);
        mg.cqu((_8x6KRccIfiFerx3sFqNilhKslIr.ItemNode)c.ak.aqk(group));
        StringBuilder message = (StringBuilder)KeyLookup.ay.asq();
        _8x6KRccIfiFerx3sFqNilhKslIr.ItemStatus status;

        if (mh.ÿÆï7æ(group).Count > 0)
        {
            KeyLookup.cf.bgf(message, Module1.rj<string>(2139789007));
            foreach (_8x6KRccIfiFerx3sFqNilhKslIr._OJrf5JXAccoPMX3J1q2HU20FLfK entry in mh.ÿÆï7æ(group))
            {
                if (mi.cqw(entry) == _8x6KRccIfiFerx3sFqNilhKslIr.ItemStatus._691m8kfL2vEgpyZstmHS6C684fF)
                {
                    KeyLookup.cf.bgf(message, StateSource.ln.cqb(Module1.rj<string>(1349947557), KeyLookup.ba.ayj(entry), KeyLookup.bb.azx(entry)));
                }
                else
                {
                    KeyLookup.cf.bgf(message, hm.cga(Module1.qv<string>(1073745406), KeyLookup.bb.azx(entry), Module1.rf<string>(361063120)));
                }
            }
            KeyLookup.cf.bgf(message, Module1.rh<string>(-1397421877));
        }

        if (mh.cqv(group).Count > 0)
        {
            KeyLookup.cf.bgf(message, Module1.qz<string>(-343884460));
            foreach (_8x6KRccIfiFerx3sFqNilhKslIr._OJrf5JXAccoPMX3J1q2HU20FLfK entry in mh.cqv(group))
            {
                if (mi.cqw(entry) == _8x6KRccIfiFerx3sFqNilhKslIr.ItemStatus._691m8kfL2vEgpyZstmHS6C684fF)
                {
                    KeyLookup.cf.bgf(message, StateSource.ln.cqb(Module1.rd<string>(-1322153100), KeyLookup.ba.ayj(entry), KeyLookup.bb.azx(entry)));
                }
                else
                {
                    KeyLookup.cf.bgf(message, hm.cga(Module1.rl<string>(-51687849), KeyLookup.bb.azx(entry), Module1.qv<string>(1073742588)));
                }
            }
            KeyLookup.cf.bgf(message, Module1.rb<string>(-1914123637));
        }

        if (mi.cqx(c.ak.aql(group)) != 0)
        {
            status = mi.cqx(c.ak.aql(group));
            switch (status)
            {
                case _8x6KRccIfiFerx3sFqNilhKslIr.ItemStatus._MRU9oNMkhp1Q4AdoqlHd7WVyiyN:
                    KeyLookup.cf.bgf(message, hm.cga(Module1.rd<string>(-1322153127), KeyLookup.bb.azy(c.ak.aql(group)), Module1.rl<string>(-51690667)));
                    break;
                case _8x6KRccIfiFerx3sFqNilhKslIr.ItemStatus._Y5brX0gzdF7SptSShKTLyXbLfXB:
                    KeyLookup.cf.bgf(message, n.dd.bot(Module1.rl<string>(-51687787), KeyLookup.ba.ayk(c.ak.aql(group))));
                    break;
                case _8x6KRccIfiFerx3sFqNilhKslIr.ItemStatus._691m8kfL2vEgpyZstmHS6C684fF:
                    KeyLookup.cf.bgf(message, hm.cga(Module1.qv<string>(1073745455), KeyLookup.bb.azy(c.ak.aql(group)), Module1.rb<string>(1821523796)));
                    break;
                case _8x6KRccIfiFerx3sFqNilhKslIr.ItemStatus._nGaeOzLEbeTUQGFouVxe3frV85e:
                    KeyLookup.cf.bgf(message, n.dd.bot(Module1.rn<string>(1801784737), KeyLookup.ba.ayk(c.ak.aql(group))));
                    break;
            }
            KeyLookup.cf.bgf(message, Module1.qx<string>(754949816));
        }

        if (mi.cqx(c.ak.aqm(group)) != 0)
        {
            status = mi.cqx(c.ak.aqm(group));
            switch (status)
            {
                case _8x6KRccIfiFerx3sFqNilhKslIr.ItemStatus._MRU9oNMkhp1Q4AdoqlHd7WVyiyN:
                    KeyLookup.cf.bgf(message, hm.cga(Module1.rn<string>(1801784754), KeyLookup.bb.azy(c.ak.aqm(group)), Module1.qv<string>(1073742588)));
                    break;
                case _8x6KRccIfiFerx3sFqNilhKslIr.ItemStatus._Y5brX0gzdF7SptSShKTLyXbLfXB:
                    KeyLookup.cf.bgf(message, n.dd.bot(Module1.rn<string>(1801784781), KeyLookup.ba.ayk(c.ak.aqm(group))));
                    break;
                case _8x6KRccIfiFerx3sFqNilhKslIr.ItemStatus._691m8kfL2vEgpyZstmHS6C684fF:
                    KeyLookup.cf.bgf(message, hm.cga(Module1.qx<string>(271275823), KeyLookup.bb.azy(c.ak.aqm(group)), Module1.rl<string>(-51690667)));
                    break;
                case _8x6KRccIfiFerx3sFqNilhKslIr.ItemStatus._nGaeOzLEbeTUQGFouVxe3frV85e:
                    KeyLookup.cf.bgf(message, n.dd.bot(Module1.rl<string>(-51687705), KeyLookup.ba.ayk(c.ak.aqm(group))));
                    break;
            }
            KeyLookup.cf.bgf(message, Module1.rb<string>(-1914123637));
        }

        if (mi.cqx(c.ak.aqn(group)) != 0)
        {
            status = mi.cqx(c.ak.aqn(group));
            switch (status)
            {
                case _8x6KRccIfiFerx3sFqNilhKslIr.ItemStatus._MRU9oNMkhp1Q4AdoqlHd7WVyiyN:
                    KeyLookup.cf.bgf(message, hm.cga(Module1.rh<string>(-1397423035), KeyLookup.bb.azy(c.ak.aqn(group)), Module1.qv<string>(1073742588)));
                    break;
                case _8x6KRccIfiFerx3sFqNilhKslIr.ItemStatus._Y5brX0gzdF7SptSShKTLyXbLfXB:
                    KeyLookup.cf.bgf(message, n.dd.bot(Module1.rn<string>(1801784844), KeyLookup.ba.ayk(c.ak.aqn(group))));
                    break;
                case _8x6KRccIfiFerx3sFqNilhKslIr.ItemStatus._691m8kfL2vEgpyZstmHS6C684fF:
                    KeyLookup.cf.bgf(message, hm.cga(Module1.qz<string>(911928874), KeyLookup.bb.azy(c.ak.aqn(group)), Module1.rh<string>(-1397419744)));
                    break;
                case _8x6KRccIfiFerx3sFqNilhKslIr.ItemStatus._nGaeOzLEbeTUQGFouVxe3frV85e:
                    KeyLookup.cf.bgf(message, n.dd.bot(Module1.rh<string>(-1397422865), KeyLookup.ba.ayk(c.ak.aqn(group))));
                    break;
            }
            KeyLookup.cf.bgf(message, Module1.rb<string>(-1914123637));
        }

        if (mi.cqx(c.ak.aqo(group)) != 0)
        {
            status = mi.cqx(c.ak.aqo(group));
            switch (status)
            {
                case _8x6KRccIfiFerx3sFqNilhKslIr.ItemStatus._MRU9oNMkhp1Q4AdoqlHd7WVyiyN:
                    KeyLookup.cf.bgf(message, hm.cga(Module1.rd<string>(-1322153316), KeyLookup.bb.azy(c.ak.aqo(group)), Module1.rj<string>(1031163171)));
                    break;
                case _8x6KRccIfiFerx3sFqNilhKslIr.ItemStatus._Y5brX0gzdF7SptSShKTLyXbLfXB:
                    KeyLookup.cf.bgf(message, n.dd.bot(Module1.rb<string>(1213427963), KeyLookup.ba.ayk(c.ak.aqo(group))));
                    break;
                case _8x6KRccIfiFerx3sFqNilhKslIr.ItemStatus._691m8kfL2vEgpyZstmHS6C684fF:
                    KeyLookup.cf.bgf(message, hm.cga(Module1.rb<string>(489679908), KeyLookup.bb.azy(c.ak.aqo(group)), Module1.rj<string>(1031163171)));
                    break;
                case _8x6KRccIfiFerx3sFqNilhKslIr.ItemStatus._nGaeOzLEbeTUQGFouVxe3frV85e:
                    KeyLookup.cf.bgf(message, n.dd.bot(Module1.qx<string>(1437161721), KeyLookup.ba.ayk(c.ak.aqo(group))));
                    break;
            }
            KeyLookup.cf.bgf(message, Module1.qx<string>(754949816));
        }

        if (mi.cqx(c.ak.aqp(group)) != 0)
        {
            status = mi.cqx(c.ak.aqp(group));
            switch (status)
            {
                case _8x6KRccIfiFerx3sFqNilhKslIr.ItemStatus._MRU9oNMkhp1Q4AdoqlHd7WVyiyN:
                    KeyLookup.cf.bgf(message, hm.cga(Module1.rl<string>(-51687562), KeyLookup.bb.azy(c.ak.aqp(group)), Module1.rf<string>(361063120)));
                    break;
                case _8x6KRccIfiFerx3sFqNilhKslIr.ItemStatus._Y5brX0gzdF7SptSShKTLyXbLfXB:
                    KeyLookup.cf.bgf(message, n.dd.bot(Module1.rb<string>(-1393074193), KeyLookup.ba.ayk(c.ak.aqp(group))));
                    break;
                case _8x6KRccIfiFerx3sFqNilhKslIr.ItemStatus._691m8kfL2vEgpyZstmHS6C684fF:
                    KeyLookup.cf.bgf(message, hm.cga(Module1.qx<string>(-1909863752), KeyLookup.bb.azy(c.ak.aqp(group)), Module1.qv<string>(1073742588)));
                    break;
                case _8x6KRccIfiFerx3sFqNilhKslIr.ItemStatus._nGaeOzLEbeTUQGFouVxe3frV85e:
                    KeyLookup.cf.bgf(message, n.dd.bot(Module1.qz<string>(-1136820335), KeyLookup.ba.ayk(c.ak.aqp(group))));
                    break;
            }
            KeyLookup.cf.bgf(message, Module1.rf<string>(-1031944613));
        }

        if (KeyLookup.ba.ayl(message) > 0)
        {
            await io.ciq(Module1.rd<string>(-1322153436), KeyLookup.bb.ayy(message), MessageBoxButton.OK);
        }

        mk.cra((Func<_8x6KRccIfiFerx3sFqNilhKslIr, Task>)m.fe.bxh(mj.cqz(), new Func<_8x6KRccIfiFerx3sFqNilhKslIr, Task>(ShowErrors)));
    }

    private sealed class ExportContext
    {
        public ExportRequest item;

        internal async Task ExportAsync(UdpBridge argument)
        {
            await fp.bzx(mf.cqt(argument, item));
        }
    }
}
