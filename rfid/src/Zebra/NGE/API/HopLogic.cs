namespace Zebra.NGE.API
{
    /// <summary>
	/// This method is used to set or get the Hop Logic
    /// </summary>
    public class HopLogic
    {
		/// <summary>
       /// This Variable is used to store or receive the hop logic
		/// </summary>
		public byte Hoplogic = 0;

		/// <summary>
		/// Null after the parameterless constructor, which is meant only for building value
		/// objects.
		/// </summary>
		INGEApisCommands cmd;

        public HopLogic() { }
        public HopLogic(INGEApisCommands cmd)
		{
            this.cmd = cmd;
		}

		/// <summary>
        /// This method is used to set the Hop Logic
        /// </summary>
        /// <param name="Hoplogic">
        /// Hop logic value
        /// </param>
		public void Set(HopLogic hopLogic)
		{
			try
			{
				// Parameter 2181 selects the hop logic; Get and both Set overloads use the same
				// number.
				cmd.NGE_setParam(Parameters.BIN_PARAM_REG_HOP_LOGIC, hopLogic);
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
        /// This method is used to set the Hop Logic
        /// </summary>
        /// <param name="Hoplogic">
        /// Hop logic value
        /// </param>
        public void Set(byte Hoplogic)
		{
			try
			{
				// The byte is wrapped in a new object so that this instance's Hoplogic field is
				// left unchanged.
				var hopLogic = new HopLogic();
				hopLogic.Hoplogic = Hoplogic;
                cmd.NGE_setParam(Parameters.BIN_PARAM_REG_HOP_LOGIC, hopLogic);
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
        /// This method is used to retrieve the Hop Logic
        /// </summary>
        /// <param name="hopLogic">
        /// Hop logic value
        /// </param>
		public void Get(HopLogic hopLogic)
		{
			try
			{
                // The result is written into hopLogic, which may or may not be this same instance.
                cmd.NGE_getParam(Parameters.BIN_PARAM_REG_HOP_LOGIC, hopLogic);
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
