namespace Zebra.NGE.API
{
    /// <summary>
	/// This method is used to set or get the GPIO port
    /// </summary>
    public class GPIOStart
    {
		/// <summary>
		/// This variable is used to store or receive the GPIO port value
		/// </summary>
		public byte GpioBitMask;

		/// <summary>
		/// This variable is used to store or receive the GPIO port 1 value
		/// </summary>
		public ushort Gpio1HoldTime;

		/// <summary>
		/// This variable is used to store or receive the GPIO port 2 value
		/// </summary>
		public ushort Gpio2HoldTime;

		/// <summary>
		/// Null unless the constructor that takes a command object was used; Set and Get call
		/// through it.
		/// </summary>
		INGEApisCommands cmd;

		/// <summary>
        /// This method is used to set or get the GPIO port
        /// </summary>
        public GPIOStart(INGEApisCommands cmd)
		{
            this.cmd = cmd;
		}

        public GPIOStart() { }

        /// <summary>
        /// Builds a value object for Set(GPIOStart); this object has no command of its own.
        /// </summary>
        public GPIOStart(byte GpioBitMask, ushort Gpio1HoldTime, ushort Gpio2HoldTime)
		{
			this.GpioBitMask = GpioBitMask;
			this.Gpio1HoldTime = Gpio1HoldTime;
			this.Gpio2HoldTime = Gpio2HoldTime;
		}

		/// <summary>
        /// This method is used to set the GPIO port
        /// </summary>
        /// <param name="gpioBitMask">
        /// GPIO port value
        /// </param>
        /// <param name="gpio1HoldTime">
        /// GPIO port1 value
        /// </param>
        /// <param name="gpio2HoldTime">
        /// GPIO port2 value
        /// </param>	
		public void Set(byte gpioBitMask, ushort gpio1HoldTime, ushort gpio2HoldTime)
		{
			// A new object carries the three values so that the fields of this instance stay as
			// they were.
			var gPIOStart = new GPIOStart();
			gPIOStart.GpioBitMask = gpioBitMask;
			gPIOStart.Gpio1HoldTime = gpio1HoldTime;
			gPIOStart.Gpio2HoldTime = gpio2HoldTime;
			try
			{
				// Parameter 53251 selects the GPIO start settings; the mask and both hold times
				// travel in one call.
				cmd.NGE_setParam(Parameters.BIN_PARAM_GPIO_START, gPIOStart);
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
        /// This method is used to set the GPIO port
        /// </summary>
        /// <param name="gpioStart">
        /// GPIO port value
        /// </param>  
		public void Set(GPIOStart gPIOStart)
		{
			try
			{
				// The caller's object is sent without being checked, so all three fields must
				// already be set.
				cmd.NGE_setParam(Parameters.BIN_PARAM_GPIO_START, gPIOStart);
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
        /// This method is used to retrieve the GPIO port
        /// </summary>
        /// <param name="gpioEnd">
        /// GPIO port value
        /// </param>
		public void Get(GPIOStart gPIOStart)
		{
			try
			{
				// All three fields of gPIOStart are overwritten with the reader's values.
				cmd.NGE_getParam(Parameters.BIN_PARAM_GPIO_START, gPIOStart);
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
