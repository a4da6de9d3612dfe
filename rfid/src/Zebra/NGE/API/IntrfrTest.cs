using System;
using System.Linq;

namespace Zebra.NGE.API
{
    /// <summary>
    /// This method is used to store results of interference test
    /// </summary>
    public class IntrfrTest
    {
		/// <summary>
		/// This variable stores the interference test case pass/fail result from the reader
		/// </summary>
		public Char present;
    }
}
