/*
 * Copies configuration settings from one device to another, either whole or only the sections a
 * user ticked in a parameter tree. The public Copy entry point switches on the source device's
 * type and hands off to one routine per device family. Each routine turns the TreeNodeCollection
 * into a family-specific interpreter object, then walks its flags from coarse to fine: a top-level
 * All flag copies the entire configuration, a section's All flag copies that section, and
 * otherwise each individual sub-flag copies one block. Table devices are different: their
 * frequency table is pushed into whichever supported device type is the destination. Every copy
 * writes through the destination's Configuration object in place.
 */
namespace System_Manager {
    using System.Windows.Forms;

    /// <summary>
    /// Holds no state of its own; all members are static, so concurrent calls share nothing here
    /// beyond the device objects passed in.
    /// </summary>
    internal class DeviceCopier {
        /// <summary>
        /// Dispatches on the source's DeviceType only. For every type except Table, the destination
        /// is cast to the same concrete class as the source, so a destination of a different class
        /// raises InvalidCastException rather than returning false. Returns false only when the
        /// source type has no case below.
        /// </summary>
        public static bool Copy(Device source, Device destination, TreeNodeCollection parameterList) {
            // The type enum picks the branch. Each cast then relies on the enum value matching the
            // object's real class; a mismatch throws at the cast.
            switch (source.DeviceType) {
                case Device.Type.IP223:
                    return CopyIP223((IP223)source, (IP223)destination, parameterList);
                case Device.Type.IP1616:
                    return CopyIP1616((IP1616)source, (IP1616)destination, parameterList);
                case Device.Type.IP2002:
                    return CopyIP2002((IP2002)source, (IP2002)destination, parameterList);
                case Device.Type.ADHB4:
                    return CopyHB4((ADHB4)source, (ADHB4)destination, parameterList);

                case Device.Type.ADHB4Gen2:
                    return CopyHB4Gen2((ADHB4Gen2)source, (ADHB4Gen2)destination, parameterList);

                case Device.Type.IP224:
                    return CopyIP224((IP224)source, (IP224)destination, parameterList);
                // A table source is the one case where the destination is passed through uncast,
                // because the frequency table can be applied to several different destination
                // types.
                case Device.Type.Table:
                    return CopyTable((TableDevice)source, destination, parameterList);

                // Any source type not listed, such as a type with no copy routine, yields false
                // and leaves the destination untouched.
                default:
                    return false;
            }
        }
        /// <summary>
        /// Copies IP223 settings from source to destination according to the ticked nodes in
        /// parameterList. The interpreter is built once and queried throughout. When its top-level
        /// All is set, one whole-object Copy replaces every section below. Otherwise each section
        /// (network, gain, multicast, per line, account, crosspatch, tone frequency) is handled
        /// independently, in a fixed order. Always returns true.
        /// </summary>
        private static bool CopyIP223(IP223 source, IP223 destination, TreeNodeCollection parameterList) {
            // Configuration is cast to the IP223-specific parameter class to reach its typed
            // sections; the destination object is modified in place.
            IP223Parameters destinationParameters = (IP223Parameters)destination.Configuration;
            IP223Parameters sourceParameters = (IP223Parameters)source.Configuration;
            // The interpreter reads the tree's checked state at construction, so the tree should
            // reflect the user's final selection before this call.
            IP223ParameterTreeInterpreter ptti = new IP223ParameterTreeInterpreter(parameterList);

            // The whole-object path; every finer-grained flag below is ignored when this is set.
            if (ptti.All)
                destinationParameters.Copy(sourceParameters);
            else {
                // Both network objects are cast up front so either the full Copy or the partial
                // copies below can use the IP223 members.
                IP223NetworkSetup ethNetDest = (IP223NetworkSetup)destinationParameters.Network;
                IP223NetworkSetup ethNetSource = (IP223NetworkSetup)sourceParameters.Network;
                // A section-level All copies the entire network block; otherwise only the local
                // console list and packet setup can be copied selectively.
                if (ptti.Ethernet.All)
                    ethNetDest.Copy(ethNetSource);
                else {
                    if (ptti.Ethernet.LocalConsoleList)
                        ethNetDest.LocalConsole.Copy(ethNetSource.LocalConsole);
                    if (ptti.Ethernet.PacketsSetup)
                        ethNetDest.Packets.Copy(ethNetSource.Packets);
                }


                // The full gain copy works on the base type, but the partial branch needs the
                // IP223 subclass to reach its handset, line and TDI gains.
                if (ptti.GeneralGain.All)
                    destinationParameters.GeneralGain.Copy(sourceParameters.GeneralGain);
                else {
                    IP223GeneralGainSetup ggDest = (IP223GeneralGainSetup)destinationParameters.GeneralGain;
                    IP223GeneralGainSetup ggSource = (IP223GeneralGainSetup)sourceParameters.GeneralGain;
                    if (ptti.GeneralGain.HandsetGain)
                        ggDest.HandsetGain.Copy(ggSource.HandsetGain);
                    if (ptti.GeneralGain.LineGain)
                        ggDest.LineGain.Copy(ggSource.LineGain);
                    if (ptti.GeneralGain.TDIGain)
                        ggDest.TDIGain.Copy(ggSource.TDIGain);
                }


                // A full multicast copy takes the per-line multicast settings of both lines plus
                // the shared multicast block. The line indices 0 and 1 assume the IP223
                // configuration exposes two lines.
                if (ptti.Multicast.All) {
                    destinationParameters.Line[0].Multicast.Copy(sourceParameters.Line[0].Multicast);
                    destinationParameters.Line[1].Multicast.Copy(sourceParameters.Line[1].Multicast);
                    destinationParameters.Multicast.Copy(sourceParameters.Multicast);
                } else {
                    // The Line flag copies both lines' multicast settings and, from the shared
                    // block, the tape, phone, SystemManager and SOIP entries. It leaves
                    // AdditionalLine alone; that entry has its own flag below, so ticking both
                    // covers the same ground as the full copy.
                    if (ptti.Multicast.Line) {
                        destinationParameters.Line[0].Multicast.Copy(sourceParameters.Line[0].Multicast);
                        destinationParameters.Line[1].Multicast.Copy(sourceParameters.Line[1].Multicast);
                        destinationParameters.Multicast.Tape[0].Copy(sourceParameters.Multicast.Tape[0]);
                        destinationParameters.Multicast.Tape[1].Copy(sourceParameters.Multicast.Tape[1]);
                        destinationParameters.Multicast.Phone.Copy(sourceParameters.Multicast.Phone);
                        destinationParameters.Multicast.SystemManager.Copy(
                        sourceParameters.Multicast.SystemManager);
                        // SOIP and tape are arrays of two entries, one per line, copied index by
                        // index.
                        destinationParameters.Multicast.SOIP[0].Copy(sourceParameters.Multicast.SOIP[0]);
                        destinationParameters.Multicast.SOIP[1].Copy(sourceParameters.Multicast.SOIP[1]);
                    }
                    // Only the AdditionalLine part of the shared multicast block moves here,
                    // independent of the Line flag.
                    if (ptti.Multicast.AdditionalLine)
                        destinationParameters.Multicast.AdditionalLine.Copy(sourceParameters.Multicast.
                        AdditionalLine);
                }


                // A full per-line copy also carries each line's multicast Type. That field lives
                // in the multicast parameters, not in PerLineSetup, so without these assignments
                // it would only move when a multicast section is copied.
                if (ptti.PerLine.All) {
                    ((IP223MulticastLineParameters)destinationParameters.Line[0].Multicast).Type =
                    ((IP223MulticastLineParameters)sourceParameters.Line[0].Multicast).Type;
                    ((IP223PerLineSetup)destinationParameters.Line[0].PerLineSetup).Copy((IP223PerLineSetup)
                    sourceParameters.Line[0].PerLineSetup);
                    ((IP223MulticastLineParameters)destinationParameters.Line[1].Multicast).Type =
                    ((IP223MulticastLineParameters)sourceParameters.Line[1].Multicast).Type;
                    ((IP223PerLineSetup)destinationParameters.Line[1].PerLineSetup).Copy((IP223PerLineSetup)
                    sourceParameters.Line[1].PerLineSetup);
                }
                else {
                    for (int i = 0; i < 2; i++) {
                        IP223PerLineSetup perLineSetupDest = (IP223PerLineSetup)destinationParameters.Line[i].
                        PerLineSetup;
                        IP223PerLineSetup perLineSetupSource = (IP223PerLineSetup)sourceParameters.Line[i].
                        PerLineSetup;

                        // A single line's All flag copies that line's multicast Type and its whole
                        // PerLineSetup, matching the two-line full copy above but for one line.
                        if (ptti.PerLine[i].All) {
                            ((IP223MulticastLineParameters)destinationParameters.Line[i].Multicast).Type =
                            ((IP223MulticastLineParameters)sourceParameters.Line[i].Multicast).Type;
                            perLineSetupDest.Copy(perLineSetupSource);
                        }
                        else {
                            // AutoAnswer, mic click, phone options, ring setup and the RP251C550
                            // block sit under the Phone sub-object, so their flags copy that
                            // nested part rather than a top-level member.
                            if (ptti.PerLine[i].AutoAnswer)
                                perLineSetupDest.Phone.AutoAnswer.Copy(perLineSetupSource.Phone.AutoAnswer);
                            if (ptti.PerLine[i].COR)
                                perLineSetupDest.COR.Copy(perLineSetupSource.COR);
                            if (ptti.PerLine[i].CTCSS)
                                perLineSetupDest.CTCSS.Copy(perLineSetupSource.CTCSS);
                            if (ptti.PerLine[i].Delay)
                                perLineSetupDest.Delay.Copy(perLineSetupSource.Delay);
                            if (ptti.PerLine[i].FunctionTone)
                                perLineSetupDest.FunctionTone.Copy(perLineSetupSource.FunctionTone);
                            if (ptti.PerLine[i].FunctionToneCTCSS)
                                perLineSetupDest.FunctionToneCTCSS.Copy(perLineSetupSource.FunctionToneCTCSS);
                            if (ptti.PerLine[i].FunctionToneiDen)
                                perLineSetupDest.FunctionToneiDen.Copy(perLineSetupSource.FunctionToneiDen);
                            if (ptti.PerLine[i].FunctionToneTetra)
                                perLineSetupDest.FunctionToneTetra.Copy(perLineSetupSource.FunctionToneTetra);
                            if (ptti.PerLine[i].LAM)
                                perLineSetupDest.LAM.Copy(perLineSetupSource.LAM);
                            if (ptti.PerLine[i].MicClick)
                                perLineSetupDest.Phone.MicClick.Copy(perLineSetupSource.Phone.MicClick);
                            if (ptti.PerLine[i].MonitorRelay)
                                perLineSetupDest.MonitorRelay.Copy(perLineSetupSource.MonitorRelay);
                            if (ptti.PerLine[i].Options)
                                perLineSetupDest.Options.Copy(perLineSetupSource.Options);
                            if (ptti.PerLine[i].PhoneOptions)
                                perLineSetupDest.Phone.Options.Copy(perLineSetupSource.Phone.Options);
                            if (ptti.PerLine[i].PTT)
                                perLineSetupDest.PTT.Copy(perLineSetupSource.PTT);
                            if (ptti.PerLine[i].RingSetup)
                                perLineSetupDest.Phone.RingSetup.Copy(perLineSetupSource.Phone.RingSetup);
                            if (ptti.PerLine[i].RP251C550)
                                perLineSetupDest.Phone.RP251C550.Copy(perLineSetupSource.Phone.RP251C550);
                            if (ptti.PerLine[i].SerialPort)
                                perLineSetupDest.SerialPort.Copy(perLineSetupSource.SerialPort);
                            if (ptti.PerLine[i].Signaling)
                                perLineSetupDest.Signaling.Copy(perLineSetupSource.Signaling);

                        }
                    }
                }


                // Account settings have a single flag with no finer selection.
                if (ptti.AccountManagement)
                    destinationParameters.Account.Copy(sourceParameters.Account);


                // A full crosspatch copy takes everything. The partial branch splits it three
                // ways: the local, network and remote option setups, the RCP table, and the PIN.
                if (ptti.Crosspatch.All) {
                    destinationParameters.Crosspatch.Copy(sourceParameters.Crosspatch);
                }
                else {
                    // Local, network and remote setups are reached through Crosspatch.Options,
                    // while the table and PIN hang directly off Crosspatch.
                    if (ptti.Crosspatch.Local)
                        destinationParameters.Crosspatch.Options.LocalSetup.Copy(sourceParameters.Crosspatch.
                        Options.LocalSetup);
                    if (ptti.Crosspatch.Network)
                        destinationParameters.Crosspatch.Options.NetworkSetup.Copy(sourceParameters.
                        Crosspatch.Options.NetworkSetup);
                    if (ptti.Crosspatch.Remote)
                        destinationParameters.Crosspatch.Options.RemoteSetup.Copy(sourceParameters.Crosspatch.
                        Options.RemoteSetup);
                    if (ptti.Crosspatch.RCPTables)
                        destinationParameters.Crosspatch.CrosspatchTable.Copy(sourceParameters.Crosspatch.
                        CrosspatchTable);
                    if (ptti.Crosspatch.PIN)
                        destinationParameters.Crosspatch.Pin.Copy(sourceParameters.Crosspatch.Pin);
                }


                // Tone frequency offers a full copy or any mix of monitor frequency, guard hold
                // and function tone.
                if (ptti.ToneFrequencyDuration.All)
                    destinationParameters.ToneFrequency.Copy(sourceParameters.ToneFrequency);
                else {
                    if (ptti.ToneFrequencyDuration.MonitorFrequency)
                        destinationParameters.ToneFrequency.MonitorFrequency.Copy(sourceParameters.
                        ToneFrequency.MonitorFrequency);
                    if (ptti.ToneFrequencyDuration.GuardHold)
                        destinationParameters.ToneFrequency.GuardHold.Copy(sourceParameters.ToneFrequency.
                        GuardHold);
                    if (ptti.ToneFrequencyDuration.FunctionTone)
                        destinationParameters.ToneFrequency.FunctionTone.Copy(sourceParameters.ToneFrequency.
                        FunctionTone);
                }
            }

            // Reached on both the whole-object and the selective paths; nothing in this routine
            // reports a partial or empty selection.
            return true;
        }

        /// <summary>
        /// Copies IP2002 settings following the same coarse-to-fine flag walk as the IP223 routine.
        /// The sections differ: SNTP under network, four gain groups, a single multicast flag, and
        /// extra sections for ID directory, paging and system setup. Always returns true.
        /// </summary>
        private static bool CopyIP2002(IP2002 source, IP2002 destination, TreeNodeCollection parameterList) {
            IP2002Parameters destinationParameters = (IP2002Parameters)destination.Configuration;
            IP2002Parameters sourceParameters = (IP2002Parameters)source.Configuration;
            IP2002ParameterTreeInterpreter ptti = new IP2002ParameterTreeInterpreter(parameterList);

            if (ptti.All)
                destinationParameters.Copy(sourceParameters);
            else {
                // Unlike the gain section, the full network copy casts both sides to the IP2002
                // class, so the subclass Copy is the one called.
                if (ptti.Ethernet.All)
                    ((IP2002NetworkSetup)destinationParameters.Network).Copy((IP2002NetworkSetup)
                    sourceParameters.Network);
                else {
                    IP2002NetworkSetup ethNetDest = (IP2002NetworkSetup)destinationParameters.Network;
                    IP2002NetworkSetup ethNetSource = (IP2002NetworkSetup)sourceParameters.Network;
                    if (ptti.Ethernet.LocalConsoleList)
                        ethNetDest.LocalConsole.Copy(ethNetSource.LocalConsole);
                    if (ptti.Ethernet.PacketsSetup)
                        ethNetDest.Packets.Copy(ethNetSource.Packets);
                    // SNTP can be copied selectively on this device family, alongside local
                    // console list and packets.
                    if (ptti.Ethernet.SNTP)
                        ethNetDest.SNTP.Copy(ethNetSource.SNTP);
                }


                // The partial gain path casts to reach four separate groups: handset,
                // miscellaneous, speaker and tape.
                if (ptti.GeneralGain.All)
                    destinationParameters.GeneralGain.Copy(sourceParameters.GeneralGain);
                else {
                    IP2002GeneralGainSetup ggDest = (IP2002GeneralGainSetup)destinationParameters.GeneralGain;
                    IP2002GeneralGainSetup ggSource = (IP2002GeneralGainSetup)sourceParameters.GeneralGain;
                    if (ptti.GeneralGain.HandsetGain)
                        ggDest.Handset.Copy(ggSource.Handset);
                    if (ptti.GeneralGain.MiscellaneousGain)
                        ggDest.Miscellaneous.Copy(ggSource.Miscellaneous);
                    if (ptti.GeneralGain.SpeakerGain)
                        ggDest.Speaker.Copy(ggSource.Speaker);
                    if (ptti.GeneralGain.TapeGain)
                        ggDest.Tape.Copy(ggSource.Tape);
                }


                // Multicast has only one flag on this device: both lines' multicast settings and
                // the shared block are copied together or not at all.
                if (ptti.Multicast) {
                    destinationParameters.Line[0].Multicast.Copy(sourceParameters.Line[0].Multicast);
                    destinationParameters.Line[1].Multicast.Copy(sourceParameters.Line[1].Multicast);
                    destinationParameters.Multicast.Copy(sourceParameters.Multicast);
                }


                // Copies both lines' per-line setups whole. IP2002 has no separate multicast Type
                // to carry here, unlike IP223.
                if (ptti.PerLine.All) {
                    ((IP2002PerLineSetup)destinationParameters.Line[0].PerLineSetup).Copy((IP2002PerLineSetup)
                    sourceParameters.Line[0].PerLineSetup);
                    ((IP2002PerLineSetup)destinationParameters.Line[1].PerLineSetup).Copy((IP2002PerLineSetup)
                    sourceParameters.Line[1].PerLineSetup);
                }
                else {
                    // Each of the two lines is checked on its own, so the two lines can receive
                    // different subsets.
                    for (int i = 0; i < 2; i++) {
                        IP2002PerLineSetup perLineSetupDest = (IP2002PerLineSetup)destinationParameters.Line[i].
                        PerLineSetup;
                        IP2002PerLineSetup perLineSetupSource = (IP2002PerLineSetup)sourceParameters.Line[i].
                        PerLineSetup;

                        // A line's All flag copies its whole PerLineSetup in one call.
                        if (ptti.PerLine[i].All)
                            perLineSetupDest.Copy(perLineSetupSource);
                        else {
                            if (ptti.PerLine[i].ConsoleOptions)
                                perLineSetupDest.ConsoleOptions.Copy(perLineSetupSource.ConsoleOptions);
                            // The source FunctionTone is cast to DevicePerLineFunctionToneSetup to
                            // select that Copy overload on the destination.
                            if (ptti.PerLine[i].FunctionTone)
                                perLineSetupDest.FunctionTone.Copy((DevicePerLineFunctionToneSetup)
                                perLineSetupSource.FunctionTone);
                            if (ptti.PerLine[i].Pair)
                                perLineSetupDest.Pair.Copy(perLineSetupSource.Pair);
                            if (ptti.PerLine[i].Phone)
                                perLineSetupDest.Phone.Copy(perLineSetupSource.Phone);
                            if (ptti.PerLine[i].Radio)
                                perLineSetupDest.Radio.Copy(perLineSetupSource.Radio);
                            // The RxTxBlock flag maps to the member named TxRxBlock; the names
                            // differ but refer to the same block.
                            if (ptti.PerLine[i].RxTxBlock)
                                perLineSetupDest.TxRxBlock.Copy(perLineSetupSource.TxRxBlock);
                            if (ptti.PerLine[i].SelectCall)
                                perLineSetupDest.SelectCall.Copy(perLineSetupSource.SelectCall);
                            if (ptti.PerLine[i].TapeMix)
                                perLineSetupDest.TapeMix.Copy(perLineSetupSource.TapeMix);
                        }
                    }
                }


                // Account, ID directory and paging each have one flag and are copied whole when
                // set.
                if (ptti.AccountManagement)
                    destinationParameters.Account.Copy(sourceParameters.Account);


                if (ptti.IDDirectory)
                    destinationParameters.IDDirectory.Copy(sourceParameters.IDDirectory);

                if (ptti.Paging)
                    destinationParameters.Paging.Copy(sourceParameters.Paging);

                // System setup is either copied whole or split into general, handset microphone,
                // DTMF, alert tone and softkeys.
                if (ptti.SystemSetup.All)
                    destinationParameters.SystemSetup.Copy(sourceParameters.SystemSetup);
                else {
                    IP2002SystemSetup systemSetupDest = (IP2002SystemSetup)destinationParameters.SystemSetup;
                    IP2002SystemSetup systemSetupSource = (IP2002SystemSetup)sourceParameters.SystemSetup;
                    if (ptti.SystemSetup.General)
                        systemSetupDest.General.Copy(systemSetupSource.General);
                    if (ptti.SystemSetup.HandsetMicrophone)
                        systemSetupDest.HandsetMic.Copy(systemSetupSource.HandsetMic);
                    // The flag is spelled DTMFKeypard in the interpreter; it controls the DTMF
                    // block.
                    if (ptti.SystemSetup.DTMFKeypard)
                        systemSetupDest.DTMF.Copy(systemSetupSource.DTMF);
                    if (ptti.SystemSetup.AlertTone)
                        systemSetupDest.AlertTone.Copy(systemSetupSource.AlertTone);
                    // Softkeys have their own All flag. Otherwise each of the four softkey entries
                    // is checked by index. Example: if only entries 0 and 2 are ticked, just
                    // Softkey[0] and Softkey[2] are copied.
                    if (ptti.SystemSetup.Softkey.All)
                        systemSetupDest.Softkey.Copy(systemSetupSource.Softkey);
                    else
                        for (int i = 0; i < 4; i++)
                            if (ptti.SystemSetup.Softkey[i])
                                systemSetupDest.Softkey[i].Copy(systemSetupSource.Softkey[i]);
                }
            }
            // Always true, whichever branch ran.
            return true;
        }

        /// <summary>
        /// Copies IP1616 settings with the same layered flag walk, but over eight lines instead of
        /// two. It adds a Neo10 auxiliary relay multicast flag and a larger system setup section.
        /// Always returns true.
        /// </summary>
        private static bool CopyIP1616(IP1616 source, IP1616 destination, TreeNodeCollection parameterList) {
            IP1616Parameters destinationParameters = (IP1616Parameters)destination.Configuration;
            IP1616Parameters sourceParameters = (IP1616Parameters)source.Configuration;
            IP1616ParameterTreeInterpreter ptti = new IP1616ParameterTreeInterpreter(parameterList);

            if (ptti.All)
                destinationParameters.Copy(sourceParameters);
            else {
                // Full network copy through the IP1616 cast; otherwise local console list, packets
                // and SNTP are copied selectively.
                if (ptti.Ethernet.All)
                    ((IP1616NetworkSetup)destinationParameters.Network).Copy((IP1616NetworkSetup)
                    sourceParameters.Network);
                else {
                    IP1616NetworkSetup ethNetDest = (IP1616NetworkSetup)destinationParameters.Network;
                    IP1616NetworkSetup ethNetSource = (IP1616NetworkSetup)sourceParameters.Network;
                    if (ptti.Ethernet.LocalConsoleList)
                        ethNetDest.LocalConsole.Copy(ethNetSource.LocalConsole);
                    if (ptti.Ethernet.PacketsSetup)
                        ethNetDest.Packets.Copy(ethNetSource.Packets);
                    if (ptti.Ethernet.SNTP)
                        ethNetDest.SNTP.Copy(ethNetSource.SNTP);
                }


                // Same four gain groups as IP2002, reached through the IP1616 gain class.
                if (ptti.GeneralGain.All)
                    destinationParameters.GeneralGain.Copy(sourceParameters.GeneralGain);
                else {
                    IP1616GeneralGainSetup ggDest = (IP1616GeneralGainSetup)destinationParameters.GeneralGain;
                    IP1616GeneralGainSetup ggSource = (IP1616GeneralGainSetup)sourceParameters.GeneralGain;
                    if (ptti.GeneralGain.HandsetGain)
                        ggDest.Handset.Copy(ggSource.Handset);
                    if (ptti.GeneralGain.MiscellaneousGain)
                        ggDest.Miscellaneous.Copy(ggSource.Miscellaneous);
                    if (ptti.GeneralGain.SpeakerGain)
                        ggDest.Speaker.Copy(ggSource.Speaker);
                    if (ptti.GeneralGain.TapeGain)
                        ggDest.Tape.Copy(ggSource.Tape);
                }


                // A full multicast copy loops over all eight lines' multicast settings, then
                // copies the shared block.
                if (ptti.Multicast.All) {
                    for (int i = 0; i < 8; i++)
                        destinationParameters.Line[i].Multicast.Copy(sourceParameters.Line[i].Multicast);
                    destinationParameters.Multicast.Copy(sourceParameters.Multicast);
                }
                else {
                    // The Line flag copies the same eight per-line entries and the whole shared
                    // block, which on this device includes what the Aux flag selects.
                    if (ptti.Multicast.Line) {
                        for (int i = 0; i < 8; i++)
                            destinationParameters.Line[i].Multicast.Copy(sourceParameters.Line[i].Multicast);
                        destinationParameters.Multicast.Copy(sourceParameters.Multicast);
                    }

                    // Aux is the only part of the shared block with its own flag here.
                    if (ptti.Multicast.Neo10AuxRelayModeNetwork)
                        destinationParameters.Multicast.Aux.Copy(sourceParameters.Multicast.Aux);
                }


                // Copies all eight lines' per-line setups whole.
                if (ptti.PerLine.All) {
                    for (int i = 0; i < 8; i++) {
                        ((IP1616PerLineSetup)destinationParameters.Line[i].PerLineSetup).Copy((IP1616PerLineSetup)
                        sourceParameters.Line[i].PerLineSetup);
                    }
                }
                else {
                    for (int i = 0; i < 8; i++) {
                        IP1616PerLineSetup perLineSetupDest = (IP1616PerLineSetup)destinationParameters.Line[i].
                        PerLineSetup;
                        IP1616PerLineSetup perLineSetupSource = (IP1616PerLineSetup)sourceParameters.Line[i].
                        PerLineSetup;

                        if (ptti.PerLine[i].All)
                            perLineSetupDest.Copy(perLineSetupSource);
                        else {
                            if (ptti.PerLine[i].ConsoleOptions)
                                perLineSetupDest.ConsoleOptions.Copy(perLineSetupSource.ConsoleOptions);
                            // As in IP2002, the cast selects the DevicePerLineFunctionToneSetup
                            // overload of Copy.
                            if (ptti.PerLine[i].FunctionTone)
                                perLineSetupDest.FunctionTone.Copy((DevicePerLineFunctionToneSetup)
                                perLineSetupSource.FunctionTone);
                            if (ptti.PerLine[i].Pair)
                                perLineSetupDest.Pair.Copy(perLineSetupSource.Pair);
                            if (ptti.PerLine[i].Phone)
                                perLineSetupDest.Phone.Copy(perLineSetupSource.Phone);
                            if (ptti.PerLine[i].Radio)
                                perLineSetupDest.Radio.Copy(perLineSetupSource.Radio);
                            // The RxTxBlock flag controls the TxRxBlock member.
                            if (ptti.PerLine[i].RxTxBlock)
                                perLineSetupDest.TxRxBlock.Copy(perLineSetupSource.TxRxBlock);
                            if (ptti.PerLine[i].SelectCall)
                                perLineSetupDest.SelectCall.Copy(perLineSetupSource.SelectCall);
                        }
                    }
                }


                // Account, ID directory and paging are single-flag sections copied whole.
                if (ptti.AccountManagement)
                    destinationParameters.Account.Copy(sourceParameters.Account);


                if (ptti.IDDirectory)
                    destinationParameters.IDDirectory.Copy(sourceParameters.IDDirectory);

                if (ptti.Paging)
                    destinationParameters.Paging.Copy(sourceParameters.Paging);

                // System setup here has eight selectable parts, including group G1 key, tape mix
                // and the A and B menus, beyond what IP2002 offers.
                if (ptti.SystemSetup.All)
                    destinationParameters.SystemSetup.Copy(sourceParameters.SystemSetup);
                else {
                    IP1616SystemSetup systemSetupDest = (IP1616SystemSetup)destinationParameters.SystemSetup;
                    IP1616SystemSetup systemSetupSource = (IP1616SystemSetup)sourceParameters.SystemSetup;
                    if (ptti.SystemSetup.General)
                        systemSetupDest.General.Copy(systemSetupSource.General);
                    if (ptti.SystemSetup.GroupG1Key)
                        systemSetupDest.GroupG1Key.Copy(systemSetupSource.GroupG1Key);
                    if (ptti.SystemSetup.HandsetMicrophone)
                        systemSetupDest.HandsetMic.Copy(systemSetupSource.HandsetMic);
                    if (ptti.SystemSetup.KeypadDTMF)
                        systemSetupDest.DTMF.Copy(systemSetupSource.DTMF);
                    if (ptti.SystemSetup.TapeMix)
                        systemSetupDest.TapeMix.Copy(systemSetupSource.TapeMix);
                    if (ptti.SystemSetup.AlertTone)
                        systemSetupDest.AlertTone.Copy(systemSetupSource.AlertTone);
                    if (ptti.SystemSetup.AMenuMainMenu)
                        systemSetupDest.AMenu.Copy(systemSetupSource.AMenu);
                    if (ptti.SystemSetup.BMenuQuickPage)
                        systemSetupDest.BMenu.Copy(systemSetupSource.BMenu);
                }
            }
            // Always true.
            return true;
        }



        /// <summary>
        /// Copies ADHB4 settings. Gain and SystemSetup are already typed as the ADHB4 classes, so
        /// no casts are needed to reach their sub-blocks. Always returns true.
        /// </summary>
        private static bool CopyHB4(ADHB4 source, ADHB4 destination, TreeNodeCollection parameterList) {
            ADHB4Parameters destinationParameters = (ADHB4Parameters)destination.Configuration;
            ADHB4Parameters sourceParameters = (ADHB4Parameters)source.Configuration;
            ADHB4ParameterTreeInterpreter ptti = new ADHB4ParameterTreeInterpreter(parameterList);

            // Whole-object copy when the top-level All is set.
            if (ptti.All)
                destinationParameters.Copy(sourceParameters);
            else {
                if (ptti.AccountManagement)
                    MessageBox.Show("Account Parameters not copied: not implemented yet");

                // The network block is only copied in full on this device; there is no partial
                // network branch.
                if (ptti.Ethernet.All)
                    ((ADHB4NetworkSetup)destinationParameters.Network).Copy((ADHB4NetworkSetup)
                    sourceParameters.Network);

                // Gain is copied whole or as any of microphone input gain, microphone noise
                // threshold, NENA gain and recorder output gain.
                if (ptti.Gain.All)
                    destinationParameters.Gain.Copy(sourceParameters.Gain);
                else {
                    ADHB4GeneralGainSetup ggDest = destinationParameters.Gain;
                    ADHB4GeneralGainSetup ggSource = sourceParameters.Gain;
                    if (ptti.Gain.MicrophoneInputGain)
                        ggDest.MicrophoneInputGain.Copy(ggSource.MicrophoneInputGain);
                    if (ptti.Gain.MicrophoneInputNoiseThreshold)
                        ggDest.MicrophoneInputNoiseThreshold.Copy(ggSource.MicrophoneInputNoiseThreshold);
                    if (ptti.Gain.NENAGain)
                        ggDest.NENAGain.Copy(ggSource.NENAGain);
                    // The RecorderOutput flag copies the member named RecorderOutputGain.
                    if (ptti.Gain.RecorderOutput)
                        ggDest.RecorderOutputGain.Copy(ggSource.RecorderOutputGain);
                }

                // System setup is copied whole or split into eight parts, from desk microphone
                // through system parameters.
                if (ptti.System.All)
                    destinationParameters.SystemSetup.Copy(sourceParameters.SystemSetup);
                else {
                    ADHB4SystemSetup systemSetupDest = destinationParameters.SystemSetup;
                    ADHB4SystemSetup systemSetupSource = sourceParameters.SystemSetup;
                    if (ptti.System.DeskMic)
                        systemSetupDest.DeskMicrophone.Copy(systemSetupSource.DeskMicrophone);
                    if (ptti.System.Headset)
                        systemSetupDest.Headset.Copy(systemSetupSource.Headset);
                    if (ptti.System.ConsoleGeneratedPTT)
                        systemSetupDest.ConsoleGeneratedPTT.Copy(systemSetupSource.ConsoleGeneratedPTT);
                    if (ptti.System.Footswitch)
                        systemSetupDest.Footswitch.Copy(systemSetupSource.Footswitch);
                    // The NENAPTT flag copies the member named NENAPTTSetup.
                    if (ptti.System.NENAPTT)
                        systemSetupDest.NENAPTTSetup.Copy(systemSetupSource.NENAPTTSetup);
                    if (ptti.System.PTTPriority)
                        systemSetupDest.PTTPriority.Copy(systemSetupSource.PTTPriority);
                    if (ptti.System.Recorder)
                        systemSetupDest.Recorder.Copy(systemSetupSource.Recorder);
                    if (ptti.System.SystemParams)
                        systemSetupDest.SystemParameters.Copy(systemSetupSource.SystemParameters);
                }
            }

            // Always true.
            return true;
        }
        /// <summary>
        /// Copies second-generation ADHB4 settings with the same structure as the first-generation
        /// routine. The gain section adds an audio input gain. Always returns true.
        /// </summary>
        private static bool CopyHB4Gen2(ADHB4Gen2 source, ADHB4Gen2 destination, TreeNodeCollection parameterList) {
            ADHB4Gen2Parameters destinationParameters = (ADHB4Gen2Parameters)destination.Configuration;
            ADHB4Gen2Parameters sourceParameters = (ADHB4Gen2Parameters)source.Configuration;
            ADHB4Gen2ParameterTreeInterpreter ptti = new ADHB4Gen2ParameterTreeInterpreter(parameterList);

            if (ptti.All)
                destinationParameters.Copy(sourceParameters);
            else {
                if (ptti.AccountManagement)
                    MessageBox.Show("Account Parameters not copied: not implemented yet");

                // Full network copy through the Gen2 network class.
                if (ptti.Ethernet.All)
                    ((ADHB4Gen2NetworkSetup)destinationParameters.Network).Copy((ADHB4Gen2NetworkSetup)
                    sourceParameters.Network);
                else {
                    ADHB4Gen2NetworkSetup ethNetDest = (ADHB4Gen2NetworkSetup)destinationParameters.Network;
                    ADHB4Gen2NetworkSetup ethNetSource = (ADHB4Gen2NetworkSetup)sourceParameters.Network;
                    if (ptti.Ethernet.All)
                        ethNetDest.Copy(ethNetSource);
                }

                // Five gain parts can be chosen individually; AudioInputGain maps to the member
                // named InputGain.
                if (ptti.Gain.All)
                    destinationParameters.Gain.Copy(sourceParameters.Gain);
                else {
                    ADHB4Gen2GeneralGainSetup ggDest = destinationParameters.Gain;
                    ADHB4Gen2GeneralGainSetup ggSource = sourceParameters.Gain;
                    if (ptti.Gain.AudioInputGain)
                        ggDest.InputGain.Copy(ggSource.InputGain);
                    if (ptti.Gain.MicrophoneInputGain)
                        ggDest.MicrophoneInputGain.Copy(ggSource.MicrophoneInputGain);
                    if (ptti.Gain.MicrophoneInputNoiseThreshold)
                        ggDest.MicrophoneInputNoiseThreshold.Copy(ggSource.MicrophoneInputNoiseThreshold);
                    if (ptti.Gain.NENAGain)
                        ggDest.NENAGain.Copy(ggSource.NENAGain);
                    if (ptti.Gain.RecorderOutput)
                        ggDest.RecorderOutputGain.Copy(ggSource.RecorderOutputGain);
                }

                // System setup matches the first-generation layout: the same eight selectable
                // parts.
                if (ptti.System.All)
                    destinationParameters.SystemSetup.Copy(sourceParameters.SystemSetup);
                else {
                    ADHB4Gen2SystemSetup systemSetupDest = destinationParameters.SystemSetup;
                    ADHB4Gen2SystemSetup systemSetupSource = sourceParameters.SystemSetup;
                    if (ptti.System.DeskMic)
                        systemSetupDest.DeskMicrophone.Copy(systemSetupSource.DeskMicrophone);
                    if (ptti.System.Headset)
                        systemSetupDest.Headset.Copy(systemSetupSource.Headset);
                    if (ptti.System.ConsoleGeneratedPTT)
                        systemSetupDest.ConsoleGeneratedPTT.Copy(systemSetupSource.ConsoleGeneratedPTT);
                    if (ptti.System.Footswitch)
                        systemSetupDest.Footswitch.Copy(systemSetupSource.Footswitch);
                    if (ptti.System.NENAPTT)
                        systemSetupDest.NENAPTTSetup.Copy(systemSetupSource.NENAPTTSetup);
                    if (ptti.System.PTTPriority)
                        systemSetupDest.PTTPriority.Copy(systemSetupSource.PTTPriority);
                    if (ptti.System.Recorder)
                        systemSetupDest.Recorder.Copy(systemSetupSource.Recorder);
                    if (ptti.System.SystemParams)
                        systemSetupDest.SystemParameters.Copy(systemSetupSource.SystemParameters);
                }
            }

            // Always true.
            return true;
        }

        /// <summary>
        /// Copies IP224 settings section by section: general, Ethernet, gain, hardware, multicast,
        /// per line and crosspatch. The multicast data is organised differently here, with separate
        /// line-info, multicast-settings, SOIP, tape and radio SOIP lists indexed by line. Unlike
        /// the other routines it finishes by calling IP224Parameters.CheckLicenses on the
        /// destination. Always returns true.
        /// </summary>
        private static bool CopyIP224(IP224 source, IP224 destination, TreeNodeCollection parameterList) {
            IP224Parameters destinationParameters = (IP224Parameters)destination.Configuration;
            IP224Parameters sourceParameters = (IP224Parameters)source.Configuration;
            IP224ParameterTreeInterpreter ptti = new IP224ParameterTreeInterpreter(parameterList);

            // Whole-object copy; the license check at the end still runs afterwards.
            if (ptti.All)
                destinationParameters.Copy(sourceParameters);
            else {
                // General
                if (ptti.General.All)
                    destinationParameters.AutoConfigureHardware.Copy(sourceParameters.AutoConfigureHardware);
                else {
                    // Both the section All flag and the AutoConfigure flag lead to the same
                    // AutoConfigureHardware copy, since that is the only General item.
                    if (ptti.General.AutoConfigure)
                        destinationParameters.AutoConfigureHardware.Copy(sourceParameters.AutoConfigureHardware);
                }

                // Ethernet
                if (ptti.Ethernet.All)
                    destinationParameters.Network.Copy(sourceParameters.Network);
                else {
                    // The partial network path copies packet setup and IPv6 settings separately.
                    IP224NetworkSetup ethNetDest = (IP224NetworkSetup)destinationParameters.Network;
                    IP224NetworkSetup ethNetSource = (IP224NetworkSetup)sourceParameters.Network;
                    if (ptti.Ethernet.PacketsSetup)
                        ethNetDest.PacketSetup.Copy(ethNetSource.PacketSetup);

                    if (ptti.Ethernet.IPv6Setup)
                        ethNetDest.IPv6.Copy(ethNetSource.IPv6);
                }

                // Gain
                if (ptti.GeneralGain.All)
                    destinationParameters.GainSetup.Copy(sourceParameters.GainSetup);
                else {
                    // GainSetup is already the IP224 type, so no cast is needed; handset, line and
                    // receive AGC gains can be chosen individually.
                    IP224GainSetup ggDest = destinationParameters.GainSetup;
                    IP224GainSetup ggSource = sourceParameters.GainSetup;
                    if (ptti.GeneralGain.HandsetGain) {
                        ggDest.Handset.Copy(ggSource.Handset);
                    }
                    // The LineGain flag copies the Lines member, which covers both lines at once.
                    if (ptti.GeneralGain.LineGain)
                        ggDest.Lines.Copy(ggSource.Lines);
                    if (ptti.GeneralGain.RxAgcGain)
                        ggDest.RxAgcGain.Copy(ggSource.RxAgcGain);

                }


                // Hardware
                if (ptti.Hardware.All)
                    destinationParameters.HardwareSetup.Copy(sourceParameters.HardwareSetup);


                // Multicast
                if (ptti.Multicast.All)
                    destinationParameters.MulticastSetup.Copy(sourceParameters.MulticastSetup);
                else {
                    if (ptti.Multicast.Multicast) {
                        destinationParameters.MulticastSetup.Lines.LineInfo.Line[0].Copy(sourceParameters.
                        MulticastSetup.Lines.LineInfo.Line[0]);
                        destinationParameters.MulticastSetup.Lines.McastSettings.Line[0].Copy(sourceParameters.
                        MulticastSetup.Lines.McastSettings.Line[0]);
                        destinationParameters.MulticastSetup.Lines.LineInfo.Line[1].Copy(sourceParameters.
                        MulticastSetup.Lines.LineInfo.Line[1]);
                        destinationParameters.MulticastSetup.Lines.McastSettings.Line[1].Copy(sourceParameters.
                        MulticastSetup.Lines.McastSettings.Line[1]);
                    }
                    // Phone multicast is a single entry rather than a per-line list.
                    if (ptti.Multicast.Phone) {
                        destinationParameters.MulticastSetup.Phone.Copy(sourceParameters.MulticastSetup.Phone);
                    }
                    // SOIP, tape and radio SOIP each hold one entry per line, copied for indices 0
                    // and 1.
                    if (ptti.Multicast.SOIP) {
                        destinationParameters.MulticastSetup.Soip.Line[0].Copy(sourceParameters.MulticastSetup.
                        Soip.Line[0]);
                        destinationParameters.MulticastSetup.Soip.Line[1].Copy(sourceParameters.MulticastSetup.
                        Soip.Line[1]);
                    }
                    if (ptti.Multicast.Tape) {
                        destinationParameters.MulticastSetup.Tapes.Line[0].Copy(sourceParameters.MulticastSetup.
                        Tapes.Line[0]);
                        destinationParameters.MulticastSetup.Tapes.Line[1].Copy(sourceParameters.MulticastSetup.
                        Tapes.Line[1]);
                    }
                    if (ptti.Multicast.RadioSOIPSetup) {
                        destinationParameters.MulticastSetup.RadioSoip.Line[0].Copy(sourceParameters.
                        MulticastSetup.RadioSoip.Line[0]);
                        destinationParameters.MulticastSetup.RadioSoip.Line[1].Copy(sourceParameters.
                        MulticastSetup.RadioSoip.Line[1]);
                    }
                }


                // Per Line
                if (ptti.PerLine.All) {
                    // As on IP223, a full per-line copy also carries each line's LineType. That
                    // field is stored in the multicast line info, outside PerLineSetup, so it
                    // would otherwise travel only with a multicast copy.
                    destinationParameters.MulticastSetup.Lines.LineInfo.Line[0].LineType =
                    sourceParameters.MulticastSetup.Lines.LineInfo.Line[0].LineType;
                    ((IP224PerLineSetup)destinationParameters.Line[0].PerLineSetup).Copy((IP224PerLineSetup)
                    sourceParameters.Line[0].PerLineSetup);

                    destinationParameters.MulticastSetup.Lines.LineInfo.Line[1].LineType =
                    sourceParameters.MulticastSetup.Lines.LineInfo.Line[1].LineType;
                    ((IP224PerLineSetup)destinationParameters.Line[1].PerLineSetup).Copy((IP224PerLineSetup)
                    sourceParameters.Line[1].PerLineSetup);
                }
                else {
                    for (int i = 0; i < 2; i++) {
                        IP224PerLineSetup perLineSetupDest = (IP224PerLineSetup)destinationParameters.Line[i].
                        PerLineSetup;
                        IP224PerLineSetup perLineSetupSource = (IP224PerLineSetup)sourceParameters.Line[i].
                        PerLineSetup;

                        // A single line's All copies its LineType and whole PerLineSetup,
                        // mirroring the two-line branch above.
                        if (ptti.PerLine[i].All) {
                            destinationParameters.MulticastSetup.Lines.LineInfo.Line[i].LineType =
                            sourceParameters.MulticastSetup.Lines.LineInfo.Line[i].LineType;
                            perLineSetupDest.Copy(perLineSetupSource);
                        }
                        else {
                            if (ptti.PerLine[i].AutoAnswer)
                                perLineSetupDest.Phone.AutoAnswer.Copy(perLineSetupSource.Phone.AutoAnswer);
                            if (ptti.PerLine[i].CTCSS)
                                perLineSetupDest.CTCSS.Copy(perLineSetupSource.CTCSS);
                            if (ptti.PerLine[i].Delay)
                                perLineSetupDest.Delay.Copy(perLineSetupSource.Delay);
                            // The EthernetCrossmute flag copies the member named LocalConsoles.
                            if (ptti.PerLine[i].EthernetCrossmute)
                                perLineSetupDest.LocalConsoles.Copy(perLineSetupSource.LocalConsoles);
                            // Function tone settings and their options are copied together under
                            // one flag.
                            if (ptti.PerLine[i].FunctionTone) {
                                perLineSetupDest.FunctionTone.Copy(perLineSetupSource.FunctionTone);
                                perLineSetupDest.FunctionToneOptions.Copy(perLineSetupSource.
                                FunctionToneOptions);
                            }
                            if (ptti.PerLine[i].LAMCOR)
                                perLineSetupDest.LAMCOR.Copy(perLineSetupSource.LAMCOR);
                            if (ptti.PerLine[i].Options)
                                perLineSetupDest.Options.Copy(perLineSetupSource.Options);
                            if (ptti.PerLine[i].PhoneOptions)
                                perLineSetupDest.Phone.Options.Copy(perLineSetupSource.Phone.Options);
                            if (ptti.PerLine[i].Relay)
                                perLineSetupDest.RelaySetup.Copy(perLineSetupSource.RelaySetup);
                            if (ptti.PerLine[i].Signaling) {
                                perLineSetupDest.Signaling.Copy(perLineSetupSource.Signaling);
                            }
                            // TDISetup sits under the Phone sub-object, like auto answer and phone
                            // options.
                            if (ptti.PerLine[i].TDISetup) {
                                perLineSetupDest.Phone.TDISetup.Copy(perLineSetupSource.Phone.TDISetup);

                            }
                        }
                    }
                }


                // Crosspatch
                if (ptti.Crosspatch.All)
                    destinationParameters.CrosspatchSetup.Copy(sourceParameters.CrosspatchSetup);
                else {
                    // Crosspatch is copied whole or as its local and network setups.
                    if (ptti.Crosspatch.Local)
                        destinationParameters.CrosspatchSetup.LocalSetup.Copy(sourceParameters.CrosspatchSetup.
                        LocalSetup);
                    if (ptti.Crosspatch.Network)
                        destinationParameters.CrosspatchSetup.NetworkSetup.Copy(sourceParameters.CrosspatchSetup.
                        NetworkSetup);
                }
            }

            // Runs after every path, whole or partial, so it sees the destination's final state
            // after the copy.
            IP224Parameters.CheckLicenses(destinationParameters);

            // Always true.
            return true;
        }

        /// <summary>
        /// Applies a table device's frequencies without a tree from the caller. It creates a fresh
        /// selector, ticks its first top-level node, and passes that selector's nodes to the
        /// private overload.
        /// </summary>
        public static bool CopyTable(TableDevice source, Device destination) {
            TableDeviceIP22xParameterTreeSelector ptts = new TableDeviceIP22xParameterTreeSelector();
            // The selector's node tree must exist here, because Nodes[0] is indexed directly; the
            // tick is what the interpreters read when they are built.
            ptts.Tree.Nodes[0].Checked = true;
            return CopyTable(source, destination, ptts.Tree.Nodes);
        }

        /// <summary>
        /// Pushes the source table's frequency setup into the destination device's parameters. The
        /// destination type chooses the interpreter and how many lines are walked: two for IP223,
        /// IP224 and IP2002, eight for IP1616. Copy overloads that take a TableDeviceFrequencySetup
        /// do the actual writing. Returns true after the switch.
        /// </summary>
        private static bool CopyTable(TableDevice source, Device destination, TreeNodeCollection parameterList) {
            // The frequency table is the only part of the source configuration used; it is shared
            // by every branch below.
            TableDeviceFrequencySetup frequencies = ((TableParameters)source.Configuration).FrequencyTable;
            // The destination is cast to ConfigurableDevice to reach its Configuration; a
            // destination that is not one throws here before any branch runs.
            ConfigurableDevice destinationDevice = (ConfigurableDevice)destination;
            // Each case builds its own interpreter, because the tree layout differs between IP22x,
            // IP1616 and IP2002 selectors.
            switch (destination.DeviceType) {
                // IP223 destination: the whole-parameter path, or per-line copies across its two
                // lines.
                case Device.Type.IP223: {
                        TableDeviceIP22xParameterTreeInterpreter ptti = new TableDeviceIP22xParameterTreeInterpreter
                        (parameterList, 8);
                        IP223Parameters ipdest = (IP223Parameters)destinationDevice.Configuration;

                        // With All set, the frequencies go into the whole IP223 parameter object
                        // in one call.
                        if (ptti.All) {
                            ipdest.Copy(frequencies);
                        }
                        else {
                            // PerLine.All applies the frequencies to both lines' per-line setups.
                            if (ptti.PerLine.All) {
                                for (int i = 0; i < 2; i++)
                                    ((IP223PerLineSetup)ipdest.Line[i].PerLineSetup).Copy(frequencies);
                            }
                            else {
                                // Per-line selection: a line's All copies the frequencies into its
                                // whole setup, and continue skips the narrower CTCSS check for
                                // that line, so nothing is applied twice.
                                for (int i = 0; i < 2; i++) {
                                    IP223PerLineSetup ports = (IP223PerLineSetup)ipdest.Line[i].PerLineSetup;
                                    if (ptti.PerLine[i].All) {
                                        ports.Copy(frequencies);
                                        continue;
                                    }
                                    // On IP223 the CTCSS flag writes the frequencies into
                                    // FunctionToneCTCSS.
                                    if (ptti.PerLine[i].CTCSS)
                                        ports.FunctionToneCTCSS.Copy(frequencies);
                                }
                            }
                        }
                        break;
                    }
                // IP224 destination uses the same IP22x interpreter and two-line walk as IP223.
                case Device.Type.IP224: {
                        TableDeviceIP22xParameterTreeInterpreter ptti = new TableDeviceIP22xParameterTreeInterpreter
                        (parameterList, 8);
                        IP224Parameters ipdest = (IP224Parameters)destinationDevice.Configuration;

                        if (ptti.All) {
                            ipdest.Copy(frequencies);
                        }
                        else {
                            if (ptti.PerLine.All) {
                                for (int i = 0; i < 2; i++)
                                    ((IP224PerLineSetup)ipdest.Line[i].PerLineSetup).Copy(frequencies);
                            }
                            else {
                                for (int i = 0; i < 2; i++) {
                                    IP224PerLineSetup ports = (IP224PerLineSetup)ipdest.Line[i].PerLineSetup;
                                    if (ptti.PerLine[i].All) {
                                        ports.Copy(frequencies);
                                        continue;
                                    }
                                    // On IP224 the same CTCSS flag targets the per-line
                                    // FunctionTone block instead.
                                    if (ptti.PerLine[i].CTCSS)
                                        ports.FunctionTone.Copy(frequencies);
                                }
                            }
                        }
                        break;
                    }
                // IP1616 destination uses its own interpreter and walks all eight lines.
                case Device.Type.IP1616: {
                        TableDeviceIP1616ParameterTreeInterpreter ptti = new TableDeviceIP1616ParameterTreeInterpreter
                        (parameterList);
                        IP1616Parameters ipdest = (IP1616Parameters)destinationDevice.Configuration;
                        if (ptti.All) {
                            ipdest.Copy(frequencies);
                        }
                        else {
                            if (ptti.PerLine.All) {
                                for (int i = 0; i < 8; i++)
                                    ((IP1616PerLineSetup)ipdest.Line[i].PerLineSetup).Copy(frequencies);
                            }
                            else {
                                for (int i = 0; i < 8; i++) {
                                    IP1616PerLineSetup ports = (IP1616PerLineSetup)ipdest.Line[i].PerLineSetup;
                                    // A line's All flag copies the full set and moves on;
                                    // otherwise only the FunctionTone flag is honoured.
                                    if (ptti.PerLine[i].All) {
                                        ports.Copy(frequencies);
                                        continue;
                                    }

                                    if (ptti.PerLine[i].FunctionTone)
                                        ports.FunctionTone.Copy(frequencies);
                                }
                            }
                        }
                        break;
                    }
                // IP2002 destination uses its own interpreter and two lines.
                case Device.Type.IP2002: {
                        TableDeviceIP2002ParameterTreeInterpreter ptti = new
                        TableDeviceIP2002ParameterTreeInterpreter(parameterList);
                        IP2002Parameters ipdest = (IP2002Parameters)destinationDevice.Configuration;

                        if (ptti.All) {
                            ipdest.Copy(frequencies);
                        }
                        else {
                            if (ptti.PerLine.All) {
                                for (int i = 0; i < 2; i++)
                                    ((IP2002PerLineSetup)ipdest.Line[i].PerLineSetup).Copy(frequencies);
                            }
                            else {
                                for (int i = 0; i < 2; i++) {
                                    IP2002PerLineSetup ports = (IP2002PerLineSetup)ipdest.Line[i].PerLineSetup;
                                    // As for IP1616, a line takes either everything or just its
                                    // FunctionTone block.
                                    if (ptti.PerLine[i].All) {
                                        ports.Copy(frequencies);
                                        continue;
                                    }

                                    if (ptti.PerLine[i].FunctionTone)
                                        ports.FunctionTone.Copy(frequencies);
                                }
                            }
                        }
                        break;
                    }
            }
            // Returns true once the switch ends, whichever case ran.
            return true;
        }
    }


}
