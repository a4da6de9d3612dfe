using System;

namespace Zebra.NGE.API
{
	/// <summary>
	/// This Class is used to enable or disable inventory operation
	/// </summary>
    public class InventoryOperation
    {
		/// <summary>
		/// This variable is used to enable or disable the inventory operation
		/// </summary>
		public byte enable = 0;
		
		/// <summary>
		/// This variable is used to store or receive the protocol value which thereader uses for inventory operation. 
		/// </summary>
		public byte protocol = 0;

		/// <summary>
		/// configuration information structure
		/// </summary>
		public ConfigurationInfo configInfo = new ConfigurationInfo();

		/// <summary>
		/// This variable holds structure common for inventory/access with block write operation
		/// </summary>
		public AccessOpBlockWrite accessOpBlockWrite = new AccessOpBlockWrite();

		/// <summary>
		/// Null after the parameterless or value constructors; Set and Get need the constructor
		/// that takes a command object.
		/// </summary>
		INGEApisCommands cmd;

		public InventoryOperation()
		{
		}

        public InventoryOperation(INGEApisCommands cmd)
		{
            this.cmd = cmd;
		}

		/// <summary>
		/// Copies only sel, session, target and initQ; any other fields of configurationInfo keep
		/// their defaults.
		/// </summary>
		public InventoryOperation(byte enable, byte protocol , ConfigurationInfo configurationInfo)
		{
			this.enable = enable;
			this.protocol = protocol;
			this.configInfo.sel = configurationInfo.sel;
			this.configInfo.session = configurationInfo.session;
			this.configInfo.target = configurationInfo.target;
			this.configInfo.initQ = configurationInfo.initQ;
		}

		public InventoryOperation(byte enable, byte protocol, AccessOpBlockWrite accessOpBlockWrite)
		{
			this.enable = enable;
			this.protocol = protocol;
			// The data list is shared by reference, so later changes to the caller's list show up
			// in this object too.
			this.accessOpBlockWrite.data = accessOpBlockWrite.data;
			this.accessOpBlockWrite.membank = accessOpBlockWrite.membank;
			this.accessOpBlockWrite.wordCount = accessOpBlockWrite.wordCount;
			this.accessOpBlockWrite.wordPointer = accessOpBlockWrite.wordPointer;			
		}

		/// <summary>
		/// This method is used to enable or disable the inventory operation
		/// </summary>
		/// <param name="invIndex">
		/// Indicates the inventory instance number, 0-based
		/// </param>
		/// <param name="enable">
		/// Enable or disable 
		/// </param>
		/// <param name="protocol">
		/// Protocol which the reader uses for inventory operation. 
		/// </param>
		/// <param name="configurationInfo">
		///  The configuration information structure
		/// </param>
		public void Set(int invIndex, byte enable, byte protocol, ConfigurationInfo configurationInfo)
		{
			var inventoryOperation = new InventoryOperation();
			// Inventory instances map onto parameters from 512 upward, so index 3 gives 515. A
			// negative index wraps silently in the cast; for example -1 gives 511.
			var invindx = (ushort)(Parameters.BIN_PARAM_INV_PARAM_MIN + invIndex);
			inventoryOperation.enable = enable;
			inventoryOperation.protocol = protocol;
			// The caller's ConfigurationInfo is stored by reference, not copied field by field.
			inventoryOperation.configInfo = configurationInfo;
			try
			{
				cmd.NGE_setParam(invindx, inventoryOperation);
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

		public void Set(int invIndex, byte enable, byte protocol, AccessOpBlockWrite accessOpBlockWrite)
		{
			var inventoryOperation = new InventoryOperation();
			var invindx = (ushort)(Parameters.BIN_PARAM_INV_PARAM_MIN + invIndex);
			inventoryOperation.enable = enable;
			inventoryOperation.protocol = protocol;
			// Only the block write part is filled; configInfo keeps a fresh default object.
			inventoryOperation.accessOpBlockWrite = accessOpBlockWrite;
			try
			{
				cmd.NGE_setParam(invindx, inventoryOperation);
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
		/// This method is used to enable or disable the inventory operation
		/// </summary>
		/// <param name="invIndex">
		/// Indicates the inventory instance number, 0-based
		/// </param>
		/// <param name="inventoryOperation">
		/// Inventory operation structure
		/// </param>
		public void Set(int invIndex, InventoryOperation inventoryOperation)
		{
			// Convert.ToUInt16 throws OverflowException for a negative index or one above 65535,
			// unlike the plain cast in the other overloads. An index above 65023 passes that check
			// but still wraps in the ushort cast.
			var invindx = (ushort)(Parameters.BIN_PARAM_INV_PARAM_MIN + Convert.ToUInt16(invIndex));
			try
			{
				cmd.NGE_setParam(invindx, inventoryOperation);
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
		/// This method is used to enable or disable the inventory operation
		/// </summary>
		/// <param name="invIndex">
		/// Indicates the inventory instance number, 0-based
		/// </param>
		/// <param name="inventoryOperation">
		/// Inventory operation structure
		/// </param>
		public void Get(int invIndex, InventoryOperation inventoryOperation)
		{
			// Index 0 reads parameter 512; the reader's values overwrite the fields of
			// inventoryOperation.
			var invindx = (ushort)(Parameters.BIN_PARAM_INV_PARAM_MIN + Convert.ToUInt16(invIndex));
			try
			{
				cmd.NGE_getParam(invindx, inventoryOperation);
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
