using System;

namespace Agilent.Physics
{
	/// <summary>
	/// Errors, warnings and information reported by a measurement.
	/// </summary>
	public enum ReportEnumType
	{
		/// <summary>
		/// eRequiredBoardNotDetectedError
		/// Required Board Not Detected Error
		/// </summary>
		eRequiredBoardNotDetectedError,
		/// <summary>
		/// eInvalidOptionError
		/// Invalid Option Error
		/// </summary>
		eInvalidOptionError,
		/// <summary>
		/// eInvalidModelError
		/// Invalid Model Error
		/// </summary>
		eInvalidModelError,
		/// <summary>
		/// eDMATimeoutError
		/// DMA Timeout Error
		/// </summary>
		eDMATimeoutError,
		/// <summary>
		/// eParameterValueOutOfRangeError
		/// Parameter Value Out of Range Error
		/// </summary>
		eParameterValueOutOfRangeError,
		/// <summary>
		/// eParameterInvalidParameterError
		/// Parameter Invalid Parameter Error
		/// </summary>
		eParameterInvalidParameterError,
		/// <summary>
		/// eFIFOOverflowError
		/// FIFO Overflow Error
		/// </summary>
		eFIFOOverflowError,
		/// <summary>
		/// eEarlySweepEndError
		/// Early Sweep End Error
		/// </summary>
		eEarlySweepEndError,
		/// <summary>
		/// eProcessFlowError
		/// Process Flow Error
		/// </summary>
		eProcessFlowError,
		/// <summary>
		/// eRequiredHardwareUnavailable
		/// Required Hardware Unavailable Error
		/// </summary>
		eRequiredHardwareUnavailable,
		/// <summary>
		/// eADCOverloadWarning
		/// ADC Overload Warning Error
		/// </summary>
		eADCOverloadWarning,
		/// <summary>
		/// eHardwareLOUnlockWarning
		/// Hardware LO Unlock Warning Error
		/// </summary>
		eHardwareLOUnlockWarning,
		/// <summary>
		/// eRequiredAssemblyNotFound
		/// Required assembly not found
		/// </summary>
		eRequiredAssemblyNotFound,
		/// <summary>
		/// eLogicalHwNotBound
		/// Must bind hardware before creating physics object
		/// </summary>
		eLogicalHwNotBound,
		/// <summary>
		/// eLogicalHwInitError
		/// Problem connecting to hardware
		/// </summary>
		eLogicalHwInitError,
		/// <summary>
		/// eLogicalHwShutdownError
		/// Problem disconnecting from hardware
		/// </summary>
		eLogicalHwShutdownError,
		/// <summary>
		/// eLowBandInputInterferenceWarning
		/// Warning -- low frequency rf input path is in possible overload condition.
		/// </summary>
		eLowBandInputInterferenceWarning,
		/// <summary>
		/// eHighBandInputInterferenceWarning
		/// Warning -- high frequency rf input path is in possible overload condition.
		/// </summary>
		eHighBandInputInterferenceWarning,
		/// <summary>
		/// eAlignmentInfo
		/// Alignment information
		/// </summary>
		eAlignmentInfo,
		/// <summary>
		/// eAlignmentWarning
		/// Alignment warning
		/// </summary>
		eAlignmentWarning,
		/// <summary>
		/// eAlignmentError
		/// Alignment error
		/// </summary>
		eAlignmentError,
		/// <summary>
		/// eSACQStatusUNKNOWN
		/// Measurement error
		/// </summary>
		eSACQStatusUNKNOWN,
		/// <summary>
		/// eLatchIoError
		/// Latch IO command error
		/// </summary>
		eLatchIoError,
		/// <summary>
		/// eResourceUnavailable
		/// Resource Unavailable - Currently in use by other application
		/// </summary>
		eResourceUnavailable,
		/// <summary>
		/// eNumberOfPointsExceedLimit
		/// Number of Points Exceeds DCFM FPGA Gather Buffer Limit
		/// </summary>
		eNumberOfPointsExceedLimit,
		/// <summary>
		/// eAborted
		/// Measurement Aborted
		/// </summary>
		eAborted,
		/// <summary>
		/// eNotEnoughMemoryAvailable
		/// Not Enough Memory Available
		/// </summary>
		eNotEnoughMemoryAvailable,
		/// <summary>
		/// eSourceMechAttenWearWarning
		/// Source Mech Atten Wear Warning
		/// </summary>
		eSourceMechAttenWearWarning,
		/// <summary>
		/// eLogicalHwPreInitError
		/// Bad Hardware Environment Before Measurement
		/// </summary>
		eLogicalHwPreInitError,
		/// <summary>
		/// eUserCorrectionTruncationWarning
		/// Truncation warning
		/// </summary>
		eUserCorrectionTruncationWarning,
		/// <summary>
		/// eFPGAVersionError
		/// Wrong FPGA version, can't make measurement
		/// </summary>
		eFPGAVersionError,
		/// <summary>
		/// eEeAccessError
		/// Error in accessing the Ee utility
		/// </summary>
		eEeAccessError,
		/// <summary>
		/// eMissingLicense
		/// Expected Hardware License Feature is Missing
		/// </summary>
		eMissingLicense,
		/// <summary>
		/// eBadXml
		/// Bad XML configuration file
		/// </summary>
		eBadXml,
        /// <summary>
        /// eSourcePortResourceArbitrationError (34)
        /// Source port resource arbitration error.
        /// </summary>
        eSourcePortResourceArbitrationError,
        /// <summary>
		/// eReceiverPortResourceArbitrationError (35)
		/// Receiver port resource arbitration error.
		/// </summary>
		eReceiverPortResourceArbitrationError
	}
}
