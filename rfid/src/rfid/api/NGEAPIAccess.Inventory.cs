using System;
using System.Collections.Generic;
using System.Threading;
using Zebra.NGE.API;

namespace rfid.api
{
    /// <summary>
    /// Inventory and pre-filters. A run is the module's START with the per-radio stop of the stop
    /// trigger; the module has no periodic start, so a periodic trigger starts each run from a
    /// timer until StopInventory. A pre-filter is one of the module's select operations, enabled
    /// on the olios through their select bit masks; while an olio holds one, its inventory
    /// operation's Query takes the tags with SL asserted.
    /// </summary>
    internal partial class NGEAPIAccess
    {
        /// <summary>
        /// Gen2 Select target of the SL flag, and the Gen2 Select action of each state-unaware
        /// action (indexed by STATE_UNAWARE_ACTION).
        /// </summary>
        private const byte SelectTargetSL = 4;
        private const byte QuerySelSLAsserted = 3;
        private static readonly byte[] s_StateUnawareSelectActions = { 0, 1, 2, 5, 4, 6 };

        private readonly object m_PeriodicLock = new object();
        private Timer m_PeriodicTimer;

        /// <summary>
        /// Query Sel of each inventory operation (by index) before its olios took a pre-filter.
        /// </summary>
        private readonly Dictionary<ushort, byte> m_PreFilterQuerySels = new Dictionary<ushort, byte>();

        #region Inventory
        /// <summary>
        /// Starts an inventory now, or for a periodic start trigger every period from its start
        /// time. An immediate stop trigger runs until StopInventory; a duration stop ends each run
        /// after the duration.
        /// </summary>
        internal override RFIDResults PerformInventory(IntPtr hReaderHandle, PostFilter postFilter, AntennaInfo antennaInfo, TriggerInfo triggerInfo, IntPtr reserved)
        {
            NGEApi module = Module;
            if (module == null)
            {
                return Fail(new InvalidOperationException("Not connected to " + m_sComport));
            }
            START_TRIGGER_TYPE startType = triggerInfo == null ? START_TRIGGER_TYPE.START_TRIGGER_TYPE_IMMEDIATE : triggerInfo.StartTrigger.Type;
            STOP_TRIGGER_TYPE stopType = triggerInfo == null ? STOP_TRIGGER_TYPE.STOP_TRIGGER_TYPE_IMMEDIATE : triggerInfo.StopTrigger.Type;
            if (postFilter != null || antennaInfo != null
                || (startType != START_TRIGGER_TYPE.START_TRIGGER_TYPE_IMMEDIATE && startType != START_TRIGGER_TYPE.START_TRIGGER_TYPE_PERIODIC)
                || (stopType != STOP_TRIGGER_TYPE.STOP_TRIGGER_TYPE_IMMEDIATE && stopType != STOP_TRIGGER_TYPE.STOP_TRIGGER_TYPE_DURATION))
            {
                return Unsupported;
            }
            uint durationMs = stopType == STOP_TRIGGER_TYPE.STOP_TRIGGER_TYPE_DURATION ? triggerInfo.StopTrigger.Duration : 0;
            try
            {
                // Stop time in ms, no olio loop or tag count limit: the run ends on the duration
                // or on STOP.
                module.Params.PerRadio.Set(durationMs, 0, 0, 0, 0, 0);
                if (startType == START_TRIGGER_TYPE.START_TRIGGER_TYPE_IMMEDIATE)
                {
                    StartRun(module);
                    return RFIDResults.RFID_API_SUCCESS;
                }
            }
            catch (Exception ex)
            {
                return Fail(ex);
            }
            PeriodicTrigger periodic = triggerInfo.StartTrigger.Periodic;
            double dueMs = Math.Max(0, (periodic.StartTime.ToUniversalTime() - DateTime.UtcNow).TotalMilliseconds);
            lock (m_PeriodicLock)
            {
                CancelPeriodic();
                m_PeriodicTimer = new Timer(PeriodicStart, module, (long)dueMs, periodic.Period);
            }
            return RFIDResults.RFID_API_SUCCESS;
        }

        /// <summary>
        /// One run of a periodic trigger, unless StopInventory cancelled the timer meanwhile.
        /// </summary>
        private void PeriodicStart(object state)
        {
            lock (m_PeriodicLock)
            {
                if (m_PeriodicTimer == null)
                {
                    return;
                }
                try
                {
                    StartRun((NGEApi)state);
                }
                catch (Exception ex)
                {
                    Fail(ex);
                }
            }
        }

        /// <summary>
        /// The start and stop events of the module follow these flags: an inventory, not an access
        /// run.
        /// </summary>
        private static void StartRun(NGEApi module)
        {
            module.IsAccessOperation = false;
            module.IsInventoryOperation = true;
            module.Commands.NGE_start();
        }

        /// <summary>
        /// Must be called holding m_PeriodicLock.
        /// </summary>
        private void CancelPeriodic()
        {
            if (m_PeriodicTimer != null)
            {
                m_PeriodicTimer.Dispose();
                m_PeriodicTimer = null;
            }
        }

        /// <summary>
        /// Cancels a periodic trigger and stops the run in progress; without one the answer is
        /// RFID_NO_INVENTORY_IN_PROGRESS. The per-radio stop goes back to the module's default of
        /// one olio loop.
        /// </summary>
        internal override RFIDResults StopInventory(IntPtr hReaderHandle)
        {
            NGEApi module = Module;
            if (module == null)
            {
                return Fail(new InvalidOperationException("Not connected to " + m_sComport));
            }
            bool periodic;
            lock (m_PeriodicLock)
            {
                periodic = m_PeriodicTimer != null;
                CancelPeriodic();
            }
            try
            {
                bool running = module.IsInventoryOperation;
                if (running)
                {
                    module.Commands.NGE_stop();
                }
                module.Params.PerRadio.Set(0, 1, 0, 0, 0, 0);
                return running || periodic ? RFIDResults.RFID_API_SUCCESS : RFIDResults.RFID_NO_INVENTORY_IN_PROGRESS;
            }
            catch (Exception ex)
            {
                return Fail(ex);
            }
        }
        #endregion

        #region Pre-filters
        /// <summary>
        /// Writes the filter to the lowest free select operation and sets its bit on the olio of
        /// the filter's antenna (antenna 0: on every antenna's olio). FilterIndex is the select
        /// index plus one, so 0 stays "not added".
        /// </summary>
        internal override RFIDResults AddPreFilter(IntPtr hReaderHandle, ref PreFilters.PreFilter preFilter)
        {
            NGEApi module = Module;
            if (module == null)
            {
                return Fail(new InvalidOperationException("Not connected to " + m_sComport));
            }
            if (preFilter.FilterAction == FILTER_ACTION.FILTER_ACTION_STATE_AWARE)
            {
                return Unsupported;
            }
            try
            {
                uint used = 0;
                foreach (ushort olioIndex in module.AntennaOlioMap)
                {
                    used |= GetOlio(module, olioIndex).selectOpsBitMask;
                }
                int index = 0;
                while (index < Parameters.MAX_SELECT_OPS && (used & (1u << index)) != 0)
                {
                    index++;
                }
                if (index == Parameters.MAX_SELECT_OPS)
                {
                    return RFIDResults.RFID_API_PARAM_OUT_OF_RANGE;
                }
                byte action = s_StateUnawareSelectActions[(int)preFilter.StateUnawareAction.Action];
                module.Params.SelectOPs.Set((uint)index, NGEConstants.NGE_API_LINK_SELECTION_DEFAULT_ISO18K, SelectTargetSL, action,
                    (byte)preFilter.MemoryBank, (ushort)preFilter.BitOffset, (byte)preFilter.TagPatternBitCount, 0, new List<byte>(preFilter.TagPattern));
                ushort[] olios = preFilter.AntennaID == 0 ? module.AntennaOlioMap : new ushort[] { OlioOfAntenna(preFilter.AntennaID) };
                foreach (ushort olioIndex in olios)
                {
                    Olio olio = GetOlio(module, olioIndex);
                    olio.selectOpsBitMask |= 1u << index;
                    module.Params.Olio.Set(olioIndex, olio);
                    if (!m_PreFilterQuerySels.ContainsKey(olio.invParamIdx))
                    {
                        m_PreFilterQuerySels[olio.invParamIdx] = SetQuerySel(module, olio.invParamIdx, QuerySelSLAsserted);
                    }
                }
                preFilter.m_nFilterIndex = (uint)index + 1;
            }
            catch (Exception ex)
            {
                return Fail(ex);
            }
            return RFIDResults.RFID_API_SUCCESS;
        }

        /// <summary>
        /// Clears the filter's select bit on every olio and disables that select operation; an
        /// inventory operation that no olio with a pre-filter uses gets its Query Sel back. A
        /// filter that no olio uses (never added, already deleted, or null) answers
        /// RFID_FILTER_NO_FILTER.
        /// </summary>
        internal override RFIDResults DeletePreFilter(IntPtr hReaderHandle, PreFilters.PreFilter preFilter)
        {
            NGEApi module = Module;
            if (module == null)
            {
                return Fail(new InvalidOperationException("Not connected to " + m_sComport));
            }
            if (preFilter == null || preFilter.FilterIndex == 0 || preFilter.FilterIndex > Parameters.MAX_SELECT_OPS)
            {
                return RFIDResults.RFID_FILTER_NO_FILTER;
            }
            uint index = preFilter.FilterIndex - 1;
            bool found = false;
            List<ushort> filtered = new List<ushort>();
            try
            {
                foreach (ushort olioIndex in module.AntennaOlioMap)
                {
                    Olio olio = GetOlio(module, olioIndex);
                    if ((olio.selectOpsBitMask & (1u << (int)index)) != 0)
                    {
                        olio.selectOpsBitMask &= ~(1u << (int)index);
                        module.Params.Olio.Set(olioIndex, olio);
                        found = true;
                    }
                    if (olio.selectOpsBitMask != 0)
                    {
                        filtered.Add(olio.invParamIdx);
                    }
                }
                if (!found)
                {
                    return RFIDResults.RFID_FILTER_NO_FILTER;
                }
                // Any Enable other than a select variant sends the ID alone, which disables it.
                module.Params.SelectOPs.Set(index, 0, 0, 0, 0, 0, 0, 0, null);
                foreach (ushort invParamIdx in new List<ushort>(m_PreFilterQuerySels.Keys))
                {
                    if (!filtered.Contains(invParamIdx))
                    {
                        SetQuerySel(module, invParamIdx, m_PreFilterQuerySels[invParamIdx]);
                        m_PreFilterQuerySels.Remove(invParamIdx);
                    }
                }
            }
            catch (Exception ex)
            {
                return Fail(ex);
            }
            preFilter.m_nFilterIndex = 0;
            return RFIDResults.RFID_API_SUCCESS;
        }

        /// <summary>
        /// Sets the Query Sel of an inventory operation and returns the one it had.
        /// </summary>
        private static byte SetQuerySel(NGEApi module, ushort invParamIdx, byte sel)
        {
            InventoryOperation inventory = new InventoryOperation();
            module.Params.InventoryOperation.Get(invParamIdx, inventory);
            byte previous = inventory.configInfo.sel;
            inventory.configInfo.sel = sel;
            module.Params.InventoryOperation.Set(invParamIdx, inventory);
            return previous;
        }

        private static Olio GetOlio(NGEApi module, ushort olioIndex)
        {
            Olio olio = new Olio();
            module.Params.Olio.Get(olioIndex, olio);
            return olio;
        }
        #endregion
    }
}
