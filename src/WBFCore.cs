using System;
using System.Linq;
using System.Runtime.InteropServices;

namespace nbfma
{
    class WBFCore
    {

        /// <summary>
        /// The WinBioGetEnabledSetting function determines whether biometrics are enabled and, if so, the source of the setting.
        /// </summary>
        /// <param name="Value">A pointer to a BOOLEAN that is true if biometrics is enabled, or false if biometrics is disabled</param>
        /// <param name="Source">A pointer to a WINBIO_SETTING_SOURCE_TYPE value that specifies the source of the setting</param>
        [DllImport("Winbio.dll", CharSet=CharSet.Auto, SetLastError = true)]
        public static extern UInt32 WinBioGetEnabledSetting(ref bool Value, ref WINBIO_SETTING_SOURCE_TYPE Source);

        /// <summary>
        /// The WinBioAcquireFocus function causes biometric input from any attached sensor to be associated with the user identity of the calling process.
        /// </summary>
        [DllImport("Winbio.dll", CharSet = CharSet.Auto, SetLastError = true)]
        public static extern UInt32 WinBioAcquireFocus();

        /// <summary>
        /// The WinBioCancel function cancels an outstanding biometric operation.
        /// </summary>
        /// <param name="SessionHandle">The session whose asynchronous operation is being cancelled</param>
        [DllImport("Winbio.dll", CharSet = CharSet.Auto, SetLastError = true)]
        public static extern UInt32 WinBioCancel(IntPtr SessionHandle);

        /// <summary>
        /// The WinBioCaptureSample function samples raw biometric input from a sensor associated with the user identity of the calling process.
        /// </summary>
        /// <param name="SessionHandle">A handle that identifies the session in which to capture the sample.</param>
        /// <param name="purpose">A WINBIO_BIR_PURPOSE value that specifies the sample purpose.</param>
        /// <param name="Flags">Reserved, must be zero</param>
        /// <param name="UnitId">An unsigned integer containing the biometric unit number.</param>
        /// <param name="Sample">
        /// A pointer to a pointer to a WINBIO_BIR structure that contains the biometric sample.
        /// This memory is allocated by WinBio and must be freed by the caller using the WinBioFree function.
        /// </param>
        /// <param name="SampleSize">An integer that specifies the size, in bytes, of the biometric sample returned.</param>
        /// <param name="RejectDetail">A pointer to a variable that returns additional information about a verification or identification failure.</param>
        [DllImport("Winbio.dll", CharSet = CharSet.Auto, SetLastError = true)]
        public static extern UInt32 WinBioCaptureSample(IntPtr SessionHandle, WINBIO_BIR_PURPOSE purpose, WINBIO_BIR_DATA_FLAGS Flags, ref UInt32 UnitId, ref IntPtr Sample, ref int SampleSize, ref WINBIO_REJECT_DETAIL RejectDetail);

        /// <summary>
        /// The WinBioCaptureSample function samples raw biometric input from a sensor associated with the user identity of the calling process.
        /// </summary>
        /// <param name="SessionHandle">A handle that identifies the session in which to capture the sample.</param>
        /// <param name="purpose">A WINBIO_BIR_PURPOSE value that specifies the sample purpose.</param>
        /// <param name="Flags">Reserved, must be zero</param>
        /// <param name="UnitId">An unsigned integer containing the biometric unit number.</param>
        /// <param name="Sample">
        /// A pointer to a pointer to a WINBIO_BIR structure that contains the biometric sample.
        /// This memory is allocated by WinBio and must be freed by the caller using the WinBioFree function.
        /// </param>
        /// <param name="SampleSize">An integer that specifies the size, in bytes, of the biometric sample returned.</param>
        /// <param name="RejectDetail">A pointer to a variable that returns additional information about a verification or identification failure.</param>
        [DllImport("Winbio.dll", CharSet = CharSet.Auto, SetLastError = true)]
        public static extern unsafe UInt32 WinBioCaptureSample(IntPtr SessionHandle, WINBIO_BIR_PURPOSE purpose, WINBIO_BIR_DATA_FLAGS Flags, ref UInt32 UnitId, ref WINBIO_BIR* Sample, ref int SampleSize, ref WINBIO_REJECT_DETAIL RejectDetail);

        /// <summary>
        /// The WinBioCaptureSampleWithCallback function asynchronously samples raw biometric input from a sensor associated with the user identity of the calling process.
        /// </summary>
        /// <param name="SessionHandle">A handle that identifies the session in which to capture the sample.</param>
        /// <param name="purpose">A WINBIO_BIR_PURPOSE value that specifies the sample purpose.</param>
        /// <param name="Flags">Reserved, must be zero</param>
        /// <param name="CaptureCallback">A pointer to a callback function that synchronously receives the biometric sample when its capture is complete.</param>
        /// <param name="CaptureCallbackContext">A pointer to a user-defined value that is returned in the CaptureCallback callback and can be used to maintain state in an asynchronous script.</param>
        [DllImport("Winbio.dll", CharSet = CharSet.Auto, SetLastError = true)]
        public static extern UInt32 WinBioCaptureSampleWithCallback(IntPtr SessionHandle, WINBIO_BIR_PURPOSE purpose, WINBIO_BIR_DATA_FLAGS Flags, WINBIO_CAPTURE_CALLBACK CaptureCallback, IntPtr CaptureCallbackContext);

        /// <summary>
        /// The WinBioCloseSession function closes an open session when there are no further uses for it.
        /// </summary>
        /// <param name="SessionHandle">A handle that identifies the session to close.</param>
        [DllImport("Winbio.dll", CharSet = CharSet.Auto, SetLastError = true)]
        public static extern UInt32 WinBioCloseSession(IntPtr SessionHandle);

        /// <summary>
        /// The WinBioControlUnit function allows access to driver-specific functionality and is intended for OEMs and application developers who need capabilities that go beyond those provided by the WBF application programming interface.
        /// </summary>
        /// <param name="SessionHandle">A handle that identifies the session - The handle has been acquired in another process.</param>
        /// <param name="UnitId">An unsigned integer containing the biometric unit number.</param>
        /// <param name="Component">
        /// A WINBIO_COMPONENT structure that contains the sensor and engine providers for the unit.
        /// Alternatively, a client can pass WINBIO_CURRENT_COMPONENT to use the currently active component, or to pass WINBIO_DEFAULT_COMPONENT to use the default
        /// </param>
        /// <param name="ControlCode">A driver-specific operation code to send to the identified driver</param>
        /// <param name="SendBuffer">An optional pointer to an input buffer that contains data specific to the control code.</param>
        /// <param name="SendBufferSize">The size, in bytes, of the input buffer that the SendBuffer parameter points to</param>
        /// <param name="ReceiveBuffer">An optional pointer to an output buffer that receives data specific to the control code.</param>
        /// <param name="ReceiveBufferSize">The size, in bytes, of the output buffer that the ReceiveBuffer parameter points to.</param>
        /// <param name="ReceiveDataSize">A pointer to a variable that this function uses to pass back the number of bytes of output data in the ReceiveBuffer buffer</param>
        /// <param name="OperationStatus">A pointer to a variable that this function uses to pass back device-specific status information</param>
        [DllImport("Winbio.dll", CharSet = CharSet.Auto, SetLastError = true)]
        public static extern UInt32 WinBioControlUnit(IntPtr SessionHandle, UInt32 UnitId, WINBIO_COMPONENT Component, UInt32 ControlCode, IntPtr SendBuffer, int SendBufferSize, IntPtr ReceiveBuffer, int ReceiveBufferSize, ref int ReceiveDataSize, ref UInt32 OperationStatus);

        /// <summary>
        /// The WinBioControlUnitPrivileged function sends driver-specific control codes to a biometric unit and requires administrative rights to execute successfully. 
        /// It is intended for OEMs and application developers who need capabilities that go beyond those provided by the WBF application programming interface.
        /// </summary>
        /// <param name="SessionHandle">A handle that identifies the session - The handle has been acquired in another process.</param>
        /// <param name="UnitId">An unsigned integer containing the biometric unit number.</param>
        /// <param name="Component">
        /// A WINBIO_COMPONENT structure that contains the sensor and engine providers for the unit.
        /// Alternatively, a client can pass WINBIO_CURRENT_COMPONENT to use the currently active component, or to pass WINBIO_DEFAULT_COMPONENT to use the default
        /// </param>
        /// <param name="ControlCode">A driver-specific operation code to send to the identified driver</param>
        /// <param name="SendBuffer">An optional pointer to an input buffer that contains data specific to the control code.</param>
        /// <param name="SendBufferSize">The size, in bytes, of the input buffer that the SendBuffer parameter points to</param>
        /// <param name="ReceiveBuffer">An optional pointer to an output buffer that receives data specific to the control code.</param>
        /// <param name="ReceiveBufferSize">The size, in bytes, of the output buffer that the ReceiveBuffer parameter points to.</param>
        /// <param name="ReceiveDataSize">A pointer to a variable that this function uses to pass back the number of bytes of output data in the ReceiveBuffer buffer</param>
        /// <param name="OperationStatus">A pointer to a variable that this function uses to pass back device-specific status information</param>
        [DllImport("Winbio.dll", CharSet = CharSet.Auto, SetLastError = true)]
        public static extern UInt32 WinBioControlUnitPrivileged(IntPtr SessionHandle, UInt32 UnitId, WINBIO_COMPONENT Component, UInt32 ControlCode, IntPtr SendBuffer, int SendBufferSize, IntPtr ReceiveBuffer, int ReceiveBufferSize, ref int ReceiveDataSize, ref UInt32 OperationStatus);

        /// <summary>
        /// The WinBioDeleteTemplate function deletes a specified template from the biometric database.
        /// </summary>
        /// <param name="SessionHandle">A handle that identifies the database session in which to delete the template</param>
        /// <param name="UnitId">An unsigned integer containing the biometric unit number.</param>
        /// <param name="Identity">A pointer to a WINBIO_IDENTITY structure containing the identity of the target template to be deleted.</param>
        /// <param name="SubFactor">The subfactor of the target biometric finger to be deleted.</param>
        [DllImport("Winbio.dll", CharSet = CharSet.Auto, SetLastError = true)]
        public static extern UInt32 WinBioDeleteTemplate(IntPtr SessionHandle, UInt32 UnitId, IntPtr Identity, WINBIO_BIOMETRIC_SUBTYPE SubFactor);

        /// <summary>
        /// The WinBioEnrollBegin function begins a user enrollment operation.
        /// </summary>
        /// <param name="SessionHandle">A handle that identifies the session in which to enroll.</param>
        /// <param name="SubFactor">The subfactor of the sample that contains biometric input that is to be associated with the enrolled user's template.</param>
        /// <param name="UnitId">An integer containing a unique serial ID of the biometric unit.</param>
        [DllImport("Winbio.dll", CharSet = CharSet.Auto, SetLastError = true)]
        public static extern UInt32 WinBioEnrollBegin(IntPtr SessionHandle, WINBIO_BIOMETRIC_SUBTYPE SubFactor, UInt32 UnitId);

        

        /// <summary>
        /// The WinBioEnrollCapture function samples raw biometric input from a sensor.
        /// </summary>
        /// <param name="SessionHandle">A handle that identifies the enrollment session to use to capture sample.</param>
        /// <param name="RejectDetail">A pointer to a variable that returns additional information about the failure.</param>
        [DllImport("Winbio.dll", CharSet = CharSet.Auto, SetLastError = true)]
        public static extern UInt32 WinBioEnrollCapture(IntPtr SessionHandle, ref WINBIO_REJECT_DETAIL RejectDetail);

        /// <summary>
        /// The WinBioEnrollCaptureWithCallback asynchronously samples raw biometric input from a sensor associated with the user identity of the calling process.
        /// </summary>
        /// <param name="SessionHandle">A handle that identifies the session to use to capture the sample.</param>
        /// <param name="EnrollCallback">A pointer to a callback function that synchronously receives the biometric sample after the biometric sample is captured.</param>
        /// <param name="EnrollCallbackContext">A pointer to a user-defined value that is returned in the EnrollCallback callback and can be used to maintain state in an asynchronous script.</param>
        [DllImport("Winbio.dll", CharSet = CharSet.Auto, SetLastError = true)]
        public static extern UInt32 WinBioEnrollCaptureWithCallback(IntPtr SessionHandle, WINBIO_ENROLL_CAPTURE_CALLBACK EnrollCallback, IntPtr EnrollCallbackContext);

        /// <summary>
        /// The WinBioEnrollCommit function completes an enrollment operation by committing the entire biometric template into the database.
        /// </summary>
        /// <param name="SessionHandle">A handle that identifies the enrollment session to be committed.</param>
        /// <param name="Identity">A pointer to a variable that returns the identity of the new enrollment.</param>
        /// <param name="IsNewTemplate">A pointer to a variable that returns a Boolean value that specifies whether a new template was created. Values are:      true - A new template was created.      false - A preexisting template was updated.</param>
        [DllImport("Winbio.dll", CharSet = CharSet.Auto, SetLastError = true)]
        public static extern UInt32 WinBioEnrollCommit(IntPtr SessionHandle, ref WINBIO_IDENTITY Identity, ref bool IsNewTemplate);

        /// <summary>
        /// The WinBioEnrollDiscard function discards an enrollment operation in progress.
        /// </summary>
        /// <param name="SessionHandle">A handle to the session in which an enrollment operation is in progress.</param>
        [DllImport("Winbio.dll", CharSet = CharSet.Auto, SetLastError = true)]
        public static extern UInt32 WinBioEnrollDiscard(IntPtr SessionHandle);

        /// <summary>
        /// The WinBioEnumBiometricUnits function lists available biometric units of a specific type.
        /// </summary>
        /// <param name="Factor">A WINBIO_BIOMETRIC_TYPE value that specifies the type of unit to enumerate.</param>
        /// <param name="UnitSchemaArray">A pointer to a pointer to a WINBIO_UNIT_SCHEMA structure that receives an array of WINBIO_UNIT_SCHEMA structures.</param>
        /// <param name="UnitCount">A pointer to an integer that receives the number of entries in the schema array</param>
        [DllImport("Winbio.dll", CharSet = CharSet.Auto, SetLastError = true)]
        public static extern UInt32 WinBioEnumBiometricUnits(WINBIO_BIOMETRIC_TYPE Factor, ref IntPtr UnitSchemaArray, ref int UnitCount);

        /// <summary>
        /// The WinBioEnumDatabases function lists available databases that have a specified factor.
        /// </summary>
        /// <param name="Factor">A WINBIO_BIOMETRIC_TYPE value that specifies the type of database to enumerate.</param>
        /// <param name="StorageSchemaArray">A pointer to a pointer to a WINBIO_STORAGE_SCHEMA structure that receives an array of WINBIO_STORAGE_SCHEMA structures.</param>
        /// <param name="StorageCount">A pointer to an integer that receives the number of entries in the schema array</param>
        [DllImport("Winbio.dll", CharSet = CharSet.Auto, SetLastError = true)]
        public static extern UInt32 WinBioEnumDatabases(WINBIO_BIOMETRIC_TYPE Factor, ref IntPtr StorageSchemaArray, ref int StorageCount);

        /// <summary>
        /// The WinBioEnumEnrollments function enumerates biometric subtypes for which a specified identity has enrollments.
        /// </summary>
        /// <param name="SessionHandle">A handle that identifies the database session in which to enumerate.</param>
        /// <param name="UnitId">An unsigned integer containing the biometric unit number.</param>
        /// <param name="Identity">A pointer to a WINBIO_IDENTITY structure containing the identity of the user whose enrollments are being enumerated.</param>
        /// <param name="SubFactorArray">A pointer to a pointer to an array of WINBIO_BIOMETRIC_SUBTYPE values that represent the enrolled subfactors.</param>
        /// <param name="SubFactorCount">An integer that contains the number of subfactors in the returned array.</param>
        [DllImport("Winbio.dll", CharSet = CharSet.Auto, SetLastError = true)]
        public static extern UInt32 WinBioEnumEnrollments(IntPtr SessionHandle, UInt32 UnitId, ref WINBIO_IDENTITY Identity, ref IntPtr SubFactorArray, ref int SubFactorCount);

        /// <summary>
        /// The WinBioEnumServiceProviders function lists installed WBF biometric service providers.
        /// </summary>
        /// <param name="Factor">A WINBIO_BIOMETRIC_TYPE value that specifies the type of service provider to enumerate</param>
        /// <param name="BspSchemaArray">A pointer to a pointer to a WINBIO_BSP_SCHEMA structure that receives an array of WINBIO_BSP_SCHEMA structures</param>
        /// <param name="BspCount">A pointer to an integer that receives the number of entries in the schema array.</param>
        [DllImport("Winbio.dll", CharSet = CharSet.Auto, SetLastError = true)]
        public static extern UInt32 WinBioEnumServiceProviders(WINBIO_BIOMETRIC_TYPE Factor, ref IntPtr BspSchemaArray, ref int BspCount);

        /// <summary>
        /// The WinBioFree function releases memory allocated and used internally to the calling process.
        /// </summary>
        /// <param name="Address">A pointer to memory, previously returned by WinBio, to release.</param>
        [DllImport("Winbio.dll", CharSet = CharSet.Auto, SetLastError = true)]
        public static extern UInt32 WinBioFree(IntPtr Address);

        /// <summary>
        /// The WinBioGetCredentialState function gets the state of a specified credential associated with a specified identity.
        /// </summary>
        /// <param name="Identity">An WINBIO_IDENTITY structure that contains the identity of the user whose credential state is being retrieved.</param>
        /// <param name="Type">A WINBIO_CREDENTIAL_TYPE value that specifies the type of credential.</param>
        /// <param name="CredentialState">A pointer to a value that returns the state of the credential.</param>
        [DllImport("Winbio.dll", CharSet = CharSet.Auto, SetLastError = true)]
        public static extern UInt32 WinBioGetCredentialState(WINBIO_IDENTITY Identity, WINBIO_CREDENTIAL_TYPE Type, ref WINBIO_CREDENTIAL_STATE CredentialState);

        /// <summary>
        /// The WinBioGetDomainLogonSetting function determines whether users are required to log on using biometrics, as well as the source of this setting.
        /// </summary>
        /// <param name="Value">A pointer to a BOOLEAN that is true if authentication requires naked credentials, or false if authentication requires biometrics.</param>
        /// <param name="Source">A pointer to a WINBIO_SETTING_SOURCE_TYPE value that specifies the source of the setting.</param>
        [DllImport("Winbio.dll", CharSet = CharSet.Auto, SetLastError = true)]
        public static extern uint WinBioGetDomainLogonSetting(ref bool Value, ref WINBIO_SETTING_SOURCE_TYPE Source);

        /// <summary>
        /// The WinBioGetLogonSetting function determines whether users are required to log on using biometrics, as well as the source of this setting.
        /// </summary>
        /// <param name="Value">A pointer to a BOOLEAN that is true if authentication requires naked credentials, or false if authentication requires biometrics.</param>
        /// <param name="Source">A pointer to a WINBIO_SETTING_SOURCE_TYPE value that specifies the source of the setting.</param>
        [DllImport("Winbio.dll", CharSet = CharSet.Auto, SetLastError = true)]
        public static extern UInt32 WinBioGetLogonSetting(ref bool Value, ref WINBIO_SETTING_SOURCE_TYPE Source);

        /// <summary>
        /// The WinBioGetProperty function gets a property value.
        /// </summary>
        /// <param name="SessionHandle">A handle that identifies the session in which to retrieve the property value</param>
        /// <param name="PropertyType">A WINBIO_PROPERTY_TYPE value that indicates the type of object to retrieve the property from</param>
        /// <param name="PropertyId">An unsigned integer that identifies the property to write</param>
        /// <param name="UnitId">Optional Parameter: An unsigned integer containing the biometric unit number</param>
        /// <param name="Identity">Optional Parameter: A pointer to a WINBIO_IDENTITY structure containing the identity of the target template to retrieve a property from</param>
        /// <param name="SubFactor">Optional Parameter: The subfactor of the target biometric template from which to retrieve a property</param>
        /// <param name="PropertyBuffer">A pointer to a pointer to a buffer that receives a value of the specified property</param>
        /// <param name="PropertyBufferSize">A pointer to an integer that receives the size, in bytes, of the property value that was returned</param>
        [DllImport("Winbio.dll", CharSet = CharSet.Auto, SetLastError = true)]
        public static extern UInt32 WinBioGetProperty(IntPtr SessionHandle, WINBIO_PROPERTY_TYPE PropertyType, UInt32 PropertyId, [Optional] UInt32 UnitId, [Optional] IntPtr Identity, [Optional] WINBIO_BIOMETRIC_SUBTYPE SubFactor, ref IntPtr PropertyBuffer, ref int PropertyBufferSize);

        /// <summary>
        /// The WinBioIdentify function identifies the user who is associated with the identification biometric input by sampling raw input and comparing the resulting sample to the selected template database.
        /// </summary>
        /// <param name="SessionHandle">A handle that identifies the session in which to identify the sample to be captured</param>
        /// <param name="UnitId">A pointer to an unsigned integer that receives the biometric unit number of the sensor that captured the matched sample</param>
        /// <param name="Identity">A pointer to a variable that receives the identity of the subject that has been identified</param>
        /// <param name="SubFactor">A pointer to a variable that receives the subfactor of the finger that matched the input</param>
        /// <param name="RejectDetail">A pointer to a variable that returns additional information about an identification failure.</param>
        [DllImport("Winbio.dll", CharSet = CharSet.Auto, SetLastError = true)]
        public static extern UInt32 WinBioIdentify(IntPtr SessionHandle, ref UInt32 UnitId, ref WINBIO_IDENTITY Identity, ref WINBIO_BIOMETRIC_SUBTYPE SubFactor, ref WINBIO_REJECT_DETAIL RejectDetail);

        /// <summary>
        /// The WinBioIdentifyWithCallback function identifies the user who is associated with the identification biometric input by sampling raw input and comparing the resulting sample to the selected template database asynchronously.
        /// </summary>
        /// <param name="SessionHandle">A handle that identifies the session in which to identify the sample to be captured.</param>
        /// <param name="IdentifyCallback">A pointer to a callback function that synchronously receives the result of the biometric identification when its identification is complete.</param>
        /// <param name="IdentifyCallbackContext">A pointer to a user-defined value that is returned in the IdentifyCallback callback and can be used to maintain state in an asynchronous script.</param>
        [DllImport("Winbio.dll", CharSet = CharSet.Auto, SetLastError = true)]
        public static extern UInt32 WinBioIdentifyWithCallback(IntPtr SessionHandle, WINBIO_IDENTIFY_CALLBACK IdentifyCallback, IntPtr IdentifyCallbackContext);

        /// <summary>
        /// The WinBioLocateSensor function finds a biometric sensor of type signature matching the SessionHandle parameter.
        /// </summary>
        /// <param name="SessionHandle">A handle that identifies the session to be associated with a unit that the function will find</param>
        /// <param name="UnitId">A pointer to a variable that receives the biometric unit number associated with the session</param>
        [DllImport("Winbio.dll", CharSet = CharSet.Auto, SetLastError = true)]
        public static extern UInt32 WinBioLocateSensor(IntPtr SessionHandle, ref UInt32 UnitId);

        /// <summary>
        /// The WinBioLocateSensorWithCallback function asynchronously locates a touch-enabled biometric sensor. If the sensor is touch enabled, it will start a touch-detection workflow.
        /// </summary>
        /// <param name="SessionHandle">A handle that identifies the session to be associated with a unit that the function will find.</param>
        /// <param name="LocateCallback">A pointer to a callback function that synchronously receives the biometric unit number associated with the session when the sensor determines it has user contact.</param>
        /// <param name="LocateCallbackContext">A pointer to a user-defined value that is returned in the LocateCallback callback and can be used to maintain state in an asynchronous script.</param>
        [DllImport("Winbio.dll", CharSet = CharSet.Auto, SetLastError = true)]
        public static extern UInt32 WinBioLocateSensorWithCallback(IntPtr SessionHandle, WINBIO_LOCATE_SENSOR_CALLBACK LocateCallback, IntPtr LocateCallbackContext);

        /// <summary>
        /// The WinBioLockUnit function acquires ownership of a biometric unit on behalf of a client.
        /// </summary>
        /// <param name="SessionHandle">A handle that identifies the session that has opened the biometric unit.</param>
        /// <param name="UnitId">The unsigned integer that represents the unique identification number of the biometric unit to acquire.</param>
        [DllImport("Winbio.dll", CharSet = CharSet.Auto, SetLastError = true)]
        public static extern UInt32 WinBioLockUnit(IntPtr SessionHandle, UInt32 UnitId);

        /// <summary>
        /// The WinBioUnlockUnit function releases ownership of a biometric unit.
        /// </summary>
        /// <param name="SessionHandle">A handle that identifies the session that has opened the biometric unit.</param>
        /// <param name="UnitId">The unsigned integer that represents the unique identification number of the biometric unit to release</param>
        [DllImport("Winbio.dll", CharSet = CharSet.Auto, SetLastError = true)]
        public static extern UInt32 WinBioUnlockUnit(IntPtr SessionHandle, UInt32 UnitId);

        /// <summary>
        /// The WinBioLogonIdentifiedUser function instructs the system to log on the most recently identified user.
        /// </summary>
        /// <param name="SessionHandle">A handle that identifies the database session that contains biometric data and an identity for the previous identification.</param>
        [DllImport("Winbio.dll", CharSet = CharSet.Auto, SetLastError = true)]
        public static extern UInt32 WinBioLogonIdentifiedUser(IntPtr SessionHandle);

        /// <summary>
        /// The WinBioOpenSession function opens a session to perform biometric operations
        /// </summary>
        /// <param name="Factor">A WINBIO_BIOMETRIC_TYPE value that specifies the biometric type.</param>
        /// <param name="PoolType">A WINBIO_POOL_TYPE value that specifies whether to open the pool of system biometric units or a pool of private units.</param>
        /// <param name="Flags">A set of WINBIO_SESSION_FLAGS values that specify the operations for which you plan to use the session.</param>
        /// <param name="UnitArray">An array of WINBIO_UNIT_ID values, where each value identifies a biometric unit, which is only used with a WINBIO_POOL_PRIVATE session.</param>
        /// <param name="UnitCount">An integer that specifies the size of the WINBIO_UNIT_ID array, which is set to zero when the session is WINBIO_POOL_SYSTEM.</param>
        /// <param name="DatabaseId">A WINBIO_IDENTITY structure that specifies, optionally, the identity of a biometric database to use.</param>
        /// <param name="SessionHandle">A pointer to a variable that receives the session handle that identifies the open session that the function creates</param>
        [DllImport("Winbio.dll", CharSet = CharSet.Auto, SetLastError = true)]
        public static extern UInt32 WinBioOpenSession(WINBIO_BIOMETRIC_TYPE Factor, WINBIO_POOL_TYPE PoolType, WINBIO_SESSION_FLAGS Flags, IntPtr UnitArray, int UnitCount, IntPtr DatabaseId, ref IntPtr SessionHandle);

        /// <summary>
        /// The WinBioReleaseFocus function releases the biometric input device from user identity and returns it to the system environment.
        /// </summary>
        [DllImport("Winbio.dll", CharSet = CharSet.Auto, SetLastError = true)]
        public static extern UInt32 WinBioReleaseFocus();

        /// <summary>
        /// The WinBioRegisterEventMonitor function is used to request that a session receive WBF event notifications asynchronously.
        /// </summary>
        /// <param name="SessionHandle">A handle that identifies the session in which to asynchronously receive WBF event notifications.</param>
        /// <param name="EventMask">The set of WBF events for which to receive WBF event notifications.</param>
        /// <param name="EventCallback">A pointer to a variable that holds the address of a callback function that handles WBF event notifications.</param>
        /// <param name="EventCallbackContext">A pointer to a variable that holds state information that is passed to the callback function with each WBF event notification.</param>
        [DllImport("Winbio.dll", CharSet = CharSet.Auto, SetLastError = true)]
        public static extern UInt32 WinBioRegisterEventMonitor(IntPtr SessionHandle, WINBIO_EVENT_TYPE EventMask, WINBIO_EVENT_CALLBACK EventCallback, [Optional] IntPtr EventCallbackContext);

        /// <summary>
        /// The WinBioRemoveAllCredentials function removes all credentials associated with the calling user.
        /// </summary>
        [DllImport("Winbio.dll", CharSet = CharSet.Auto, SetLastError = true)]
        public static extern UInt32 WinBioRemoveAllCredentials();

        /// <summary>
        /// The WinBioRemoveAllDomainCredentials function removes all credentials associated with the calling user.
        /// </summary>
        [DllImport("Winbio.dll", CharSet = CharSet.Auto, SetLastError = true)]
        public static extern UInt32 WinBioRemoveAllDomainCredentials();

        /// <summary>
        /// The WinBioRemoveCredential function removes a credential of a specified type from a user's account.
        /// </summary>
        /// <param name="Identity">An WINBIO_IDENTITY structure that contains the identity of the user whose credential will be removed.</param>
        /// <param name="Type">A WINBIO_CREDENTIAL_TYPE value that specifies the type of credential.</param>
        [DllImport("Winbio.dll", CharSet = CharSet.Auto, SetLastError = true)]
        public static extern UInt32 WinBioRemoveCredential(WINBIO_IDENTITY Identity, WINBIO_CREDENTIAL_TYPE Type);

        /// <summary>
        /// The WinBioSetCredential function sets the value of the user's credential.
        /// </summary>
        /// <param name="Type">A WINBIO_CREDENTIAL_TYPE value that specifies the type of credential.</param>
        /// <param name="Credential">A buffer that contains the data for the credential value</param>
        /// <param name="CredentialSize">An integer that specifies the size, in bytes, of the credential buffer</param>
        /// <param name="Format">A WINBIO_CREDENTIAL_FORMAT value that specifies the format of the credential data.</param>
        [DllImport("Winbio.dll", CharSet = CharSet.Auto, SetLastError = true)]
        public static extern UInt32 WinBioSetCredential(WINBIO_CREDENTIAL_TYPE Type, IntPtr Credential, int CredentialSize, WINBIO_CREDENTIAL_FORMAT Format);

        /// <summary>
        /// The WinBioUnregisterEventMonitor function stops asynchronous reception of WBF event notifications for a currently enabled session
        /// </summary>
        /// <param name="SessionHandle">A handle that identifies the session on which to stop asynchronous reception of WBF event notifications</param>
        [DllImport("Winbio.dll", CharSet = CharSet.Auto, SetLastError = true)]
        public static extern UInt32 WinBioUnregisterEventMonitor(IntPtr SessionHandle);

        /// <summary>
        /// The WinBioVerify function is used to verify that a sample associated with the calling process user identity matches an administrator-specified user.
        /// </summary>
        /// <param name="SessionHandle">A handle that identifies the session in which to verify the sample to be captured.</param>
        /// <param name="Identity">A pointer to a WINBIO_IDENTITY structure, containing the identity of the user to verify against.</param>
        /// <param name="SubFactor">A WINBIO_BIOMETRIC_SUBTYPE value that contains the subfactor of the sample.</param>
        /// <param name="UnitId">A pointer to an unsigned integer that receives the biometric unit number of the sensor that captured the matched sample.</param>
        /// <param name="Match">A pointer to a variable that receives the result of the operation.</param>
        /// <param name="RejectDetail">A pointer to a variable that returns additional information about a verification failure.</param>
        [DllImport("Winbio.dll", CharSet = CharSet.Auto, SetLastError = true)]
        public static extern UInt32 WinBioVerify(IntPtr SessionHandle, ref WINBIO_IDENTITY Identity, WINBIO_BIOMETRIC_SENSOR_SUBTYPE SubFactor, ref UInt32 UnitId, ref bool Match, ref WINBIO_REJECT_DETAIL RejectDetail);

        /// <summary>
        /// The WinBioVerifyWithCallback function is used to verify that a sample associated with the calling process user identity matches an administrator-specified user asynchronously.
        /// </summary>
        /// <param name="SessionHandle">A handle that identifies the session in which to verify the sample to be captured.</param>
        /// <param name="Identity">A pointer to a WINBIO_IDENTITY structure, containing the identity of the user to verify against.</param>
        /// <param name="SubFactor">A WINBIO_BIOMETRIC_SUBTYPE value that contains the subfactor of the sample.</param>
        /// <param name="VerifyCallback">A pointer to a callback function that synchronously receives the result of the verification operation when it is complete.</param>
        /// <param name="VerifyCallbackContext">A pointer to a user-defined value that is returned in the VerifyCallback callback and can be used to maintain state in an asynchronous script.</param>
        [DllImport("Winbio.dll", CharSet = CharSet.Auto, SetLastError = true)]
        public static extern UInt32 WinBioVerifyWithCallback(IntPtr SessionHandle, ref WINBIO_IDENTITY Identity, WINBIO_BIOMETRIC_SENSOR_SUBTYPE SubFactor, WINBIO_VERIFY_CALLBACK VerifyCallback, IntPtr VerifyCallbackContext);

        /// <summary>
        /// The WinBioWait function waits for an asynchronous operation to complete or for a callback routine to be executed.
        /// </summary>
        /// <param name="SessionHandle">A handle that identifies the session in which to wait for an asynchronous operation to complete</param>
        [DllImport("Winbio.dll", CharSet = CharSet.Auto, SetLastError = true)]
        public static extern UInt32 WinBioWait(IntPtr SessionHandle);

        /// <summary>
        /// StdCall matches the WINAPI convention that Winbio uses to call back. Native code holds
        /// only a function pointer, which the garbage collector cannot see. The delegate instance
        /// passed to WinBioCaptureSampleWithCallback must therefore stay referenced from managed
        /// code, for example in a field, until the callback has run or the operation has been
        /// cancelled. A collected delegate leaves native code calling freed memory. Sample is valid
        /// only when OperationStatus reports success. It is a WinBio allocation of SampleSize
        /// bytes, so copy it out with Marshal.Copy and release it with WinBioFree, just as for
        /// WinBioCaptureSample.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        public delegate void WINBIO_CAPTURE_CALLBACK(IntPtr CaptureCallbackContext, Int32 OperationStatus, UInt32 UnitId, IntPtr Sample, Int32 SampleSize, WINBIO_REJECT_DETAIL RejectDetail);

        /// <summary>
        /// OperationStatus is declared Int32 here, while the functions above return UInt32, so one
        /// HRESULT reads differently on each side. For example, 0x80004005 is -2147467259 as Int32
        /// and 2147500037 as UInt32. Test the callback status for failure as OperationStatus &lt;
        /// 0, and cast before comparing it with a UInt32 constant. Enrollment usually takes several
        /// captures, and an informational status such as WINBIO_I_MORE_DATA is positive, so it
        /// counts as success and means another capture is needed before WinBioEnrollCommit.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        public delegate void WINBIO_ENROLL_CAPTURE_CALLBACK(IntPtr EnrollCallbackContext, Int32 OperationStatus, WINBIO_REJECT_DETAIL RejectDetail);

        /// <summary>
        /// The delegate given to WinBioRegisterEventMonitor is called for every event until
        /// WinBioUnregisterEventMonitor runs, not just once. It must stay referenced for that whole
        /// span, and unregistering has to come before WinBioCloseSession. Event points to a
        /// WINBIO_EVENT that Winbio allocates: read it with Marshal.PtrToStructure, whose managed
        /// layout has to match the native one field for field, and release it with WinBioFree.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        public delegate void WINBIO_EVENT_CALLBACK(IntPtr EventCallbackContext, Int32 OperationStatus, IntPtr Event);

        /// <summary>
        /// UnitId, Identity and SubFactor describe a match only when OperationStatus is success,
        /// and they are not meaningful on failure. Identity points to memory that is valid only
        /// during the call: copy it to keep it. The call may come from a thread other than the WPF UI
        /// thread, so any window update made from here goes through the Dispatcher.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        public delegate void WINBIO_IDENTIFY_CALLBACK(IntPtr IdentifyCallbackContext, Int32 OperationStatus, UInt32 UnitId, ref WINBIO_IDENTITY Identity, WINBIO_BIOMETRIC_SUBTYPE SubFactor, WINBIO_REJECT_DETAIL RejectDetail);

        /// <summary>
        /// UnitId is the unit the user touched. It can be compared with the unit number that the
        /// main window received from the command line.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        public delegate void WINBIO_LOCATE_SENSOR_CALLBACK(IntPtr LocateCallbackContext, Int32 OperationStatus, UInt32 UnitId);

        /// <summary>
        /// Check OperationStatus before match, because match carries a result only when the
        /// operation itself succeeded. To get a managed object back in VerifyCallbackContext, pass
        /// GCHandle.ToIntPtr of an allocated GCHandle and recover it with GCHandle.FromIntPtr. Free
        /// that handle after the last callback, or the object stays pinned in memory for good.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        public delegate void WINBIO_VERIFY_CALLBACK(IntPtr VerifyCallbackContext, Int32 OperationStatus, UInt32 UnitId, bool match, WINBIO_REJECT_DETAIL RejectDetail);

    }


    /// <summary>
    /// C# structs use sequential layout by default, so the declared order of these two 4-byte int
    /// fields fixes an 8-byte layout with MajorVersion at offset 0. Reordering the fields or
    /// changing their width alters how the struct is read from native memory.
    /// </summary>
    public struct WINBIO_VERSION
    {
        public int MajorVersion;
        public int MinorVersion;
        /// <summary>
        /// Each part is printed as a plain integer with no padding. Major 1 with minor 10 gives
        /// "1.10", which sorts before "1.9" as text, so compare versions through the fields and not
        /// through this string.
        /// </summary>
        public override string ToString()
        {
            return String.Format("{0}.{1}", MajorVersion, MinorVersion);
        }
    }

    // The enums below carry the width of their native types in winbio_types.h (UCHAR is byte,
    // ULONG is UInt32, a C enum is int). Members are added only where the project names one.

    public enum WINBIO_BIR_PURPOSE : byte { }

    public enum WINBIO_BIR_DATA_FLAGS : byte { }

    public enum WINBIO_BIOMETRIC_SUBTYPE : byte { }

    public enum WINBIO_SETTING_SOURCE_TYPE : UInt32 { }

    public enum WINBIO_REJECT_DETAIL : UInt32 { }

    public enum WINBIO_COMPONENT : UInt32 { }

    public enum WINBIO_BIOMETRIC_TYPE : UInt32 { }

    public enum WINBIO_PROPERTY_TYPE : UInt32 { }

    public enum WINBIO_POOL_TYPE : UInt32 { }

    public enum WINBIO_SESSION_FLAGS : UInt32 { }

    public enum WINBIO_EVENT_TYPE : UInt32 { }

    public enum WINBIO_BIOMETRIC_SENSOR_SUBTYPE : UInt32 { }

    public enum WINBIO_CREDENTIAL_TYPE : int { }

    public enum WINBIO_CREDENTIAL_STATE : int { }

    public enum WINBIO_CREDENTIAL_FORMAT : int { }

    /// <summary>
    /// Type says which member of the union that follows it holds the identity: 76 bytes in all.
    /// </summary>
    [StructLayout(LayoutKind.Explicit)]
    public struct WINBIO_IDENTITY
    {
        [FieldOffset(0)] public UInt32 Type;
        [FieldOffset(4)] public UInt32 Null;
        [FieldOffset(4)] public UInt32 Wildcard;
        [FieldOffset(4)] public Guid TemplateGuid;
        [FieldOffset(4)] public ACCOUNT_SID AccountSid;

        public unsafe struct ACCOUNT_SID
        {
            public UInt32 Size;
            public fixed byte Data[68];
        }
    }

    /// <summary>
    /// The size and offset of one block of a WINBIO_BIR.
    /// </summary>
    public struct WINBIO_BIR_DATA
    {
        public UInt32 Size;
        public UInt32 Offset;
    }

    /// <summary>
    /// Each block gives where its data lies from the start of the BIR: 32 bytes in all.
    /// </summary>
    public struct WINBIO_BIR
    {
        public WINBIO_BIR_DATA HeaderBlock;
        public WINBIO_BIR_DATA StandardDataBlock;
        public WINBIO_BIR_DATA VendorDataBlock;
        public WINBIO_BIR_DATA SignatureBlock;
    }

    /// <summary>
    /// Type says which member of Parameters the event fills: 92 bytes in all.
    /// </summary>
    public struct WINBIO_EVENT
    {
        public WINBIO_EVENT_TYPE Type;
        public PARAMETERS Parameters;

        [StructLayout(LayoutKind.Explicit)]
        public struct PARAMETERS
        {
            [FieldOffset(0)] public UNCLAIMED Unclaimed;
            [FieldOffset(0)] public UNCLAIMED_IDENTIFY UnclaimedIdentify;
            [FieldOffset(0)] public ERROR Error;
        }

        public struct UNCLAIMED
        {
            public UInt32 UnitId;
            public WINBIO_REJECT_DETAIL RejectDetail;
        }

        public struct UNCLAIMED_IDENTIFY
        {
            public UInt32 UnitId;
            public WINBIO_IDENTITY Identity;
            public WINBIO_BIOMETRIC_SUBTYPE SubFactor;
            public WINBIO_REJECT_DETAIL RejectDetail;
        }

        public struct ERROR
        {
            public Int32 ErrorCode;
        }
    }

}
