namespace Plugins.Common
{
    public class DefinitionCommon
    {
        /// <summary>
        /// Private constructor: the class only groups the nested enums and cannot be instantiated.
        /// </summary>
        private DefinitionCommon()
        {
        }

        /// <summary>
        /// Values start at 1 and come in start/end pairs per operation, so 0 is not a valid state.
        /// </summary>
        public enum CardState
        {
            SmartCardStartEncoding = 1,
            SmartCardEndEncoding = 2,
            MagneticFieldStartEncoding = 3,
            MagneticFieldEndEncoding = 4,
            /// <summary>
            /// Indicates that the driver is proceding to print the order, and has started the printing
            /// process.
            /// </summary>
            CardStartPrinting = 5,
            /// <summary>
            /// Indicates that the driver has successfully completed printing the order
            /// </summary>
            CardEndPrinting = 6,
            /// <summary>
            /// Indicates that the driver is about to start the image capture operation.
            /// </summary>
            ImageBeforeCapture = 7,
            /// <summary>
            /// indicates that the driver has successfully completed the image capture operation.
            /// </summary>
            ImageAfterCapture = 8,
            ProximityStartEncoding = 9,
            ProximityEndEncoding = 10,
        }


        public enum CardOperationStatus
        {
            /// <summary>
            /// Failure is 0, so an unset or default CardOperationStatus reads as Failure.
            /// </summary>
            Success = 1,
            Failure = 0,
        }
    }
}
