using System;

namespace Zebra.NGE.API
{
	/// <summary>
	/// This Class is used to store or receive the parameters for Olio
	/// </summary>
    public class Olio
    {
		/// <summary>
		/// This variable is used to select the olio settings
		/// </summary>
		public ushort enabled = 0;
		/// <summary>
		/// This variable is used to store or receive the virtual transmitter antenna index
		/// </summary>
		public ushort virtTxAnt = 0;

		/// <summary>
		/// This variable is used to store or receive the virtual receiver antenna index 
		/// </summary>		
		public ushort virtRxAnt = 0;

		/// <summary>
		/// This variable is used to store or receive the stop condition type.
		/// </summary>
		public ushort stopCondType = 0;

		/// <summary>
		/// This variable is used to store or receive the value for the stop condition type.
		/// </summary>
		public ushort stopCondValue = 0;

		/// <summary>
		/// This variable is used to store or receive the reader Tx power.
		/// </summary>
		public ushort txPwr = 0;

		/// <summary>
		/// This variable is used to store or receive the 32-bit bitmask where each bit corresponds to one of 32 possible select operations
		/// </summary>
		public uint selectOpsBitMask = 0;
        
		/// <summary>
		/// This variable is used to store or receive the index number of the inventory parameters to use during inventory
		/// </summary>
		public ushort invParamIdx = 0;

		/// <summary>
		/// This variable is used to store or receive the 64-bit bitmask where each bit corresponds to one of 64 possible access operations
		/// </summary>
		public ulong accessOpsBitMask = 0;

		/// <summary>
		/// This variable is used to store or receive the index number of the link profile parameters to use during inventory
		/// </summary>
		public ushort LPIdx = 0;

		/// <summary>
		/// Null after the parameterless or value constructors; Get and Set then throw a
		/// NullReferenceException.
		/// </summary>
		INGEApisCommands cmd;

        public Olio() { }
        public Olio(INGEApisCommands cmd)
		{
            this.cmd = cmd;
		}

		/// <summary>
		/// Value constructor for use with Set(int, Olio); it has no command object, so Get and Set
		/// cannot be called on the result.
		/// </summary>
		public Olio(ushort enabled, ushort virtTxAnt, ushort virtRxAnt, ushort stopCondType, ushort stopCondValue,
			ushort txPwr, uint selectOpsBitMask, ushort invParamIdx, ulong accessOpsBitMask, ushort LPIdx)
		{
			this.enabled = enabled;
			this.virtTxAnt = virtTxAnt;
			this.virtRxAnt = virtRxAnt;
			this.stopCondType = stopCondType;
			this.stopCondValue = stopCondValue;
			this.txPwr = txPwr;
			this.selectOpsBitMask = selectOpsBitMask;
			this.invParamIdx = invParamIdx;
			this.accessOpsBitMask = accessOpsBitMask;
			this.LPIdx = LPIdx;
		}

		/// <summary>
		/// This method is used to set the Olio structure settings and enable or disable the olio using the 'enabled' field
		/// </summary>
		/// <param name="olioIndex">
		/// Index value of the olio structure settings.
		/// </param>
		/// <param name="enabled">
		/// This field is to select the olio settings
		/// </param>
		/// <param name="virtTxAnt">
		/// Virtual transmitter antenna index
		/// </param>
		/// <param name="virtRxAnt">
		/// Virtual receiver antenna index
		/// </param>
		/// <param name="stopCondType">
		/// Stop condition type.
		/// </param>
		/// <param name="stopCondValue">
		/// Value for the stop condition type.
		/// </param>
		/// <param name="txPwr">
		/// Reader Tx power.
		/// </param>
		/// <param name="selectOpsBitMask">
		/// 32-bit bitmask where each bit corresponds to one of 32 possible select operations
		/// </param>
		/// <param name="invParamIdx">
		/// Index number of the inventory parameters to use during inventory
		/// </param>
		/// <param name="accessOpsBitMask">
		/// 64-bit bitmask where each bit corresponds to one of 64 possible access operations
		/// </param>
		/// <param name="LPIdx">
		/// Index number of the link profile parameters to use during inventory
		/// </param>		
		public void Set(int olioIndex, ushort enabled, ushort virtTxAnt, ushort virtRxAnt, ushort stopCondType, ushort stopCondValue,
			ushort txPwr, uint selectOpsBitMask, ushort invParamIdx, ulong accessOpsBitMask, ushort LPIdx)
		{
			var olio = new Olio();
			// Olio entries map onto parameters from 1024 upward, so index 2 gives 1026.
			// Convert.ToUInt16 throws OverflowException for a negative index, and indices above
			// 64511 wrap in the ushort cast.
			var olioindx = (ushort)(Parameters.BIN_PARAM_OLIO_PARAM_MIN + Convert.ToUInt16(olioIndex));
			olio.enabled = enabled;
			olio.virtTxAnt = virtTxAnt;
			olio.virtRxAnt = virtRxAnt;
			olio.stopCondType = stopCondType;
			olio.stopCondValue = stopCondValue;
			olio.txPwr = txPwr;
			olio.selectOpsBitMask = selectOpsBitMask;
			olio.invParamIdx = invParamIdx;
			olio.accessOpsBitMask = accessOpsBitMask;
			olio.LPIdx = LPIdx;
			try
			{
				// All ten fields travel in one call, so a value left unset is sent as zero.
				cmd.NGE_setParam(olioindx, olio);
			}
			catch (InvalidUsageException e)
			{
				throw e;
			}
			catch (OperationFailureException e)
			{
				throw e;
			}
		}

		/// <summary>
		/// This method is used to set the Olio structure settings and enable or disable the olio using the 'enabled' field
		/// </summary>
		/// <param name="olioIndex">
		/// Index value of the olio structure settings.
		/// </param>
		/// <param name="olio">
		/// Olio structure
		/// </param>
		public void Set(int olioIndex, Olio olio)
		{
			// Uses the same 1024-based mapping as the other overloads, so a given index always
			// addresses the same entry.
			var olioindx = (ushort)(Parameters.BIN_PARAM_OLIO_PARAM_MIN + Convert.ToUInt16(olioIndex));
            try
			{
				// The caller's object is sent as it is; any field it has not set goes out as zero.
				cmd.NGE_setParam(olioindx, olio);
			}
			catch (InvalidUsageException e)
			{
				throw e;
			}
			catch (OperationFailureException e)
			{
				throw e;
			}
		}

		/// <summary>
		/// This method is used to get the Olio structure settings
		/// </summary>
		/// <param name="olioIndex">
		/// Index value of the olio structure settings.
		/// </param>
		/// <param name="olio">
		/// Olio structure
		/// </param>
		public void Get(int olioIndex, Olio olio)
		{
			var olioindx = (ushort)(Parameters.BIN_PARAM_OLIO_PARAM_MIN + Convert.ToUInt16(olioIndex));
			try
			{
				// The reader's values overwrite every field of olio.
				cmd.NGE_getParam(olioindx, olio);
			}
			catch (InvalidUsageException e)
			{
				throw e;
			}
			catch (OperationFailureException e)
			{
				throw e;
			}
		}
	}
}
