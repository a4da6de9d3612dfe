namespace Zebra.NGE.API
{
	/// <summary>
	/// This class is used to enable or disable various tag protocols to use in inventory operations
	/// </summary>
    public class PacketTypeEnable
    {
		/// <summary>
		/// This variable is used to enable/disable for protocols.
		/// 1 - Enable the selected protocol for inventory operations, 
		/// 2 - Disable the selected protocols from inventory operations
		/// </summary>
		public byte enable = 0;

		/// <summary>
		/// This field indicates the bitmap with selected packet protocol type(s) enabled/disabled for inventory operations
		/// </summary>
		public ushort packetRespType = 0;

		/// <summary>
		/// Stays null after the parameterless or value constructors; Get and Set need a command
		/// object.
		/// </summary>
		INGEApisCommands cmd;

		public PacketTypeEnable()
		{
		}

        public PacketTypeEnable(INGEApisCommands cmd)
		{
            this.cmd = cmd;
		}

		/// <summary>
		/// Builds a value object for Set(PacketTypeEnable); it has no command of its own.
		/// </summary>
		public PacketTypeEnable(byte enable, ushort packetRespType)
		{
			this.enable = enable;
			this.packetRespType = packetRespType;
		}

		/// <summary>
		/// This method is used to enable or disable the tag protocol for inventory operations 
		/// </summary>
		/// <param name="enable">
		/// Enable or disable
		/// </param>
		/// <param name="packetRespType">
		/// The bitmap with selected packet protocol type(s) enabled/disabled for inventory operations
		/// </param>
		public void Set(byte enable, ushort packetRespType)
		{
			// A separate object is sent, so this instance's enable and packetRespType fields stay
			// unchanged.
			var packetTypeEnable = new PacketTypeEnable();
			packetTypeEnable.enable = enable;
			packetTypeEnable.packetRespType = packetRespType;
			// Parameter 4 selects the packet type enable setting; all Get and Set calls in this
			// class use it. Per the field notes, enable 1 turns the protocols chosen in
			// packetRespType on and 2 turns them off.
			try
			{
				cmd.NGE_setParam(Parameters.BIN_PARAM_PACKET_TYPE_ENABLE, packetTypeEnable);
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
		/// This method is used to enable or disable the tag protocol for inventory operations 
		/// </summary>
		/// <param name="packetTypeEnable">
		/// Packet Type Enable structure
		/// </param>
		public void Set(PacketTypeEnable packetTypeEnable)
		{
			try
			{
				// The caller's object is sent unchecked, so its enable field should already be 1
				// or 2.
				cmd.NGE_setParam(Parameters.BIN_PARAM_PACKET_TYPE_ENABLE, packetTypeEnable);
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
		/// This method is used to enable or disable the tag protocol for inventory operations 
		/// </summary>
		/// <param name="packetTypeEnable">
		/// Packet Type Enable structure
		/// </param>
		public void Get(PacketTypeEnable packetTypeEnable)
		{
			try
			{
				// The reader's current enable value and protocol bitmap are written into
				// packetTypeEnable.
				cmd.NGE_getParam(Parameters.BIN_PARAM_PACKET_TYPE_ENABLE, packetTypeEnable);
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
