namespace Zebra.NGE.API
{
    /// <summary>
	/// This method is used to Read and Write the GPIO pins
    /// </summary>
    public class GpioReadWrite
    {
		/// <summary>
		/// This variable is used to Read and Write the GPIO pins
		/// </summary>
		public byte GpioRdWrt = 0;

        /// <summary>
        /// Null after the parameterless constructor; Get and Set need the constructor that takes a
        /// command object.
        /// </summary>
        INGEApisCommands Cmd;
        public GpioReadWrite() { }
        public GpioReadWrite(INGEApisCommands cmd)
        {
            Cmd = cmd;
        }

        /// <summary>
		/// This method is used to Write the GPIO pins
        /// </summary>
        public void Set(byte GpioWrite)
        {
            try
            {
                // A separate object carries the value, so the GpioRdWrt field of this instance is
                // not changed.
                var gpioRead = new GpioReadWrite();
                gpioRead.GpioRdWrt = GpioWrite;
                // Parameter 53250 is the GPIO read/write setting; every Get and Set in this class
                // uses it.
                Cmd.NGE_setParam(Parameters.BIN_PARAM_GPIO_VAL, gpioRead);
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
		/// This method is used to write the GPIO pins
        /// </summary>
        /// <param name="gpioWrite">
        /// GPIO port value
        /// </param>
        public void Set(GpioReadWrite gpioWrite)
        {
            try
            {
                // The caller's object is sent as it is, so its GpioRdWrt must already hold the
                // value to write.
                Cmd.NGE_setParam(Parameters.BIN_PARAM_GPIO_VAL, gpioWrite);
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
		/// This method is used to read the GPIO pins
        /// </summary>
        /// <param name="gpioRead">
        /// GPIO port value
        /// </param>
        public void Get(GpioReadWrite gpioRead)
        {
            try
            {
                // The value read is stored in gpioRead, not in this instance.
                Cmd.NGE_getParam(Parameters.BIN_PARAM_GPIO_VAL, gpioRead);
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
