namespace Zebra.NGE.API
{
    /// <summary>
    /// This method is used to set or get the duty cycle
    /// </summary>
    public class DutyCycle
    {
		/// <summary>
		/// This variable is used to store or receive the duty cycle value
		/// </summary>
		public byte Percentage;

		/// <summary>
		/// Stays null when the parameterless constructor is used, so Get and Set then throw a
		/// NullReferenceException.
		/// </summary>
		INGEApisCommands cmd;

        public DutyCycle(INGEApisCommands cmd)
		{
            this.cmd = cmd;
		}

        public DutyCycle()
		{
		}

		/// <summary>
		/// This method is used to retrieve the duty cycle
		/// </summary>
		/// <param name="dutyCycle">
		/// duty cycle value
		/// </param>
		public void Get(DutyCycle dutyCycle)
		{
            // Parameter 8194 selects the duty cycle on the reader; Get and Set must use the same
            // number.
			try
			{
                // The reader's answer is written into the passed object, not into this instance.
                cmd.NGE_getParam(Parameters.BIN_PARAM_DUTY_CYCLE, dutyCycle);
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
		/// This method is used to set the duty cycle
		/// </summary>
		/// <param name="dutyCycle">
		/// duty cycle value
		/// </param>	
		public void Set(byte Percentage) 
		{
			// A fresh object is sent so that this instance's own Percentage field is left
			// unchanged.
			var dutyCycle = new DutyCycle();

			dutyCycle.Percentage = Percentage;
			try
			{
				cmd.NGE_setParam(Parameters.BIN_PARAM_DUTY_CYCLE, dutyCycle);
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
