/*
 * Declares the diagnostic "I/O control by identifier" message type on top of Gen3DiagMsg, along
 * with several simulation subclasses. The identifier is rebuilt on every read from two consecutive
 * data bytes starting at msgIdx.sigbegins, high byte first, and cast to the Identifier enum. The
 * base IsPositiveResponse is virtual, and each subclass overrides it, also returning true.
 * Gen3DiagSimuReqState also carries the SimuState values that the service tab page uses when it
 * switches the tank heater off.
 */
namespace SolbeRex.J1939Messaging
{
   partial class Gen3DiagIOCtrlById : Gen3DiagMsg
   {
      /// <summary>
      /// Each value is a two-byte code. Casting to an enum does not check the value, so a code with
      /// no name here still decodes, and its ToString prints the number.
      /// </summary>
      public enum Identifier
      {
         Injector = 0xEB00,
         Pump_strokes = 0xEB01,
         Return_Valve = 0xEB02,
         Digital_Output_1 = 0xEB03,
         Digital_Output_2 = 0xEB04,
         Line_Heater = 0xEB05,
         Tank_heater = 0xEB06, 
         MAF = 0xEB07,
         Nox_in = 0xEB08,
         Nox_Out = 0xEB09,
         Cat_In = 0xEB0A,
         Cat_Out = 0xEB0B,
         Flow_Rate = 0xEB0C,
         ReqState = 0xEB0D,
         Ambient_Temp = 0xEB0E,
         Ambient_Pressure = 0xEB0F,
         FuelRate = 0xEB10,
         /// <summary>
         /// Declaration order does not follow value order here: 0xEB12 comes before 0xEB11, and
         /// 0xEB14 comes after 0xEB16. Decoding depends only on the numeric values.
         /// </summary>
         EngineTorque = 0xEB12,
         EngineSpeed = 0xEB11,
         Vehicle_Speed = 0xEB13,
         Full_Stroke = 0xEB15,
         Injector_with_Ranges_Limitation = 0xEB16,
         Inducement_SCR_Warning_Lamp_Status = 0xEB14,

         BootSoftwareIdentificationDataIdentifier = 0xF180,
         applicationSoftwareIdentificationDataIdentifier = 0xF181,
         applicationDataIdentificationDataIdentifier = 0xF182,
         bootSoftwareFingerprintDataIdentifier = 0xF183,
         applicationSoftwareFingerprintDataIdentifier = 0xF184,
         applicationDataFingerprintDataIdentifier = 0xF185,
         ActiveDiagnosticSessionDataIdentifier = 0xF186,
         vehicleManufacturerSparePartNumberDataIdentifier = 0xF187,
         vehicleManufacturerECUSoftwareNumberDataIdentifier = 0xF188,
         vehicleManufacturerECUSoftwareVersionNumberDataIdentifier = 0xF189,
         systemSupplierIdentifierDataIdentifier = 0xF18A,
         ECUManufacturingDateDataIdentifier = 0xF18B,
         ECUSerialNumberDataIdentifier = 0xF18C,
         supportedFunctionalUnitsDataIdentifier = 0xF18D,
         VehicleManufacturerKitAssemblyPartNumberDataIdentifier = 0xF18E,
         VINDataIdentifier = 0xF190,
         vehicleManufacturerECUHardwareNumberDataIdentifier = 0xF191,
         systemSupplierECUHardwareNumberDataIdentifier = 0xF192,
         systemSupplierECUHardwareVersionNumberDataIdentifier = 0xF193,
         systemSupplierECUSoftwareNumberDataIdentifier = 0xF194,
         systemSupplierECUSoftwareVersionNumberDataIdentifier = 0xF195,
         exhaustRegulationOrTypeApprovalNumberDataIdentifier = 0xF196,
         systemNameOrEngineTypeDataIdentifier = 0xF197,
         repairShopCodeOrTesterSerialNumberDataIdentifier = 0xF198,
         programmingDateDataIdentifier = 0xF199,
         calibrationRepairShopCodeOrCalibrationEquipmentSerialNumberDataIdentifier = 0xF19A,
         calibrationDateDataIdentifier = 0xF19B,
         calibrationEquipmentSoftwareNumberDataIdentifier = 0xF19C,
         ECUInstallationDateDataIdentifier = 0xF19D,
         ODXFileDataIdentifier = 0xF19E,
         EntityDataIdentifier = 0xF19F
      }

      const byte controlParam = 0x03;
      const byte stopControlParam = 0x00;

      /// <summary>
      /// The base class answers true, and the derived message classes supply their own answer by
      /// overriding it.
      /// </summary>
      public virtual bool IsPositiveResponse {
         get {
            return true;
         }
      }

      /// <summary>
      /// Read-only public view. Nothing is cached, so each read decodes the frame bytes again.
      /// </summary>
      public Identifier identifier {
         get {
            return __identifier;
         }
      }

      // the identifier as the frame carries it (high byte first, after the command)
      Identifier __identifier {
         get {
            // Example: bytes 0xEB then 0x05 at sigbegins give (0xEB << 8) | 0x05 = 0xEB05, which
            // is Line_Heater.
            return (Identifier)((getData((int)msgIdx.sigbegins) << 8) | getData((int)msgIdx.sigbegins + 1));
         }
      }
   }

   /// <summary>
   /// This class, like the other Simu classes below, differs from Gen3DiagIOCtrlById only by its
   /// IsPositiveResponse override.
   /// </summary>
   class Gen3DiagSimuFlowCtrl : Gen3DiagIOCtrlById
   {

      #region Inherited and overridden methods

      public override bool IsPositiveResponse {
         get {
            return true;
         }
      }


      #endregion
   }

   class Gen3DiagSimuLineHeaterOnOff : Gen3DiagIOCtrlById
   {
      #region Inherited and overridden methods

      public override bool IsPositiveResponse {
         get {
            return true;
         }
      }

      #endregion
   }

   class Gen3DiagSimuDigi2Out : Gen3DiagIOCtrlById
   {
      #region Inherited and overridden methods

      public override bool IsPositiveResponse {
         get {
            return true;
         }
      }

      #endregion
   }

   class Gen3DiagSimuDigi1Out : Gen3DiagIOCtrlById
   {
      #region Inherited and overridden methods

      public override bool IsPositiveResponse {
         get {
            return true;
         }
      }

      #endregion
   }


   class Gen3DiagSimuReqState : Gen3DiagIOCtrlById
   {

      public enum SimuState
      { 
         PumpOff = 1,
         Priming = 2,
         Dosing = 3,
         Purging = 4
      }


      public override bool IsPositiveResponse {
         get {
            return true;
         }
      }

   }
}
