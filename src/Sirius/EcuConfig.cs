namespace Sirius
{
    /// <summary>
    /// One configuration of the parking control unit: the one read from the unit or the one to upload
    /// </summary>
    public class EcuConfig
    {
        public bool Front, DisplayOutputEnabled, ActivationByOdometerEnabled, ActivationBy15, ConfigurationMode;
        public int SensorNumber, SpkVol, Sensitivity, DeactivationTimeOut;
        // Item indices of the matching distance combo boxes
        public int SensorDistCentralFront, SensorDistSideFront, SensorDistCentralRear, SensorDistSideRear;
        // Zones in cm
        public double FrontDynamicCentralZone, FrontDynamicSideZone, FrontStaticCentralZone, FrontStaticSideZone;
        public double FrontHazardS1Zone, FrontHazardS2Zone, FrontHazardS3Zone, FrontHazardS4Zone;
        public double RearDynamicCentralZone, RearDynamicSideZone, RearStaticCentralZone, RearStaticSideZone;
        public double RearHazardS1Zone, RearHazardS2Zone, RearHazardS3Zone, RearHazardS4Zone;
        public double RearHazardTBS1Zone, RearHazardTBS2Zone, RearHazardTBS3Zone, RearHazardTBS4Zone;
        public double RearBlindS1Zone, RearBlindS2Zone, RearBlindS3Zone, RearBlindS4Zone;
        public double RearBlindS2S1Zone, RearBlindS3S2Zone, RearBlindS4S3Zone;

        /// <summary>
        /// Every field in one fixed order: the change flags of MainForm.ConfigEqual (0 to 32), then the
        /// fields without a flag. It is also the order of the cells in the unit's EEPROM image.
        /// </summary>
        public double[] Fields
        {
            get
            {
                return new double[]
                {
                    Sensitivity, Front ? 1 : 0, SensorNumber, SpkVol, SensorDistCentralFront, SensorDistSideFront,
                    FrontDynamicCentralZone, FrontDynamicSideZone, FrontStaticCentralZone, FrontStaticSideZone,
                    FrontHazardS1Zone, FrontHazardS2Zone, FrontHazardS3Zone, FrontHazardS4Zone,
                    ActivationByOdometerEnabled ? 1 : 0, ActivationBy15 ? 1 : 0, DeactivationTimeOut,
                    ConfigurationMode ? 1 : 0, DisplayOutputEnabled ? 1 : 0, SensorDistCentralRear, SensorDistSideRear,
                    RearDynamicCentralZone, RearDynamicSideZone, RearStaticCentralZone, RearStaticSideZone,
                    RearHazardS1Zone, RearHazardS2Zone, RearHazardS3Zone, RearHazardS4Zone,
                    RearBlindS1Zone, RearBlindS2Zone, RearBlindS3Zone, RearBlindS4Zone,
                    RearHazardTBS1Zone, RearHazardTBS2Zone, RearHazardTBS3Zone, RearHazardTBS4Zone,
                    RearBlindS2S1Zone, RearBlindS3S2Zone, RearBlindS4S3Zone
                };
            }
            set
            {
                Sensitivity = (int)value[0]; Front = value[1] != 0; SensorNumber = (int)value[2]; SpkVol = (int)value[3];
                SensorDistCentralFront = (int)value[4]; SensorDistSideFront = (int)value[5];
                FrontDynamicCentralZone = value[6]; FrontDynamicSideZone = value[7]; FrontStaticCentralZone = value[8]; FrontStaticSideZone = value[9];
                FrontHazardS1Zone = value[10]; FrontHazardS2Zone = value[11]; FrontHazardS3Zone = value[12]; FrontHazardS4Zone = value[13];
                ActivationByOdometerEnabled = value[14] != 0; ActivationBy15 = value[15] != 0; DeactivationTimeOut = (int)value[16];
                ConfigurationMode = value[17] != 0; DisplayOutputEnabled = value[18] != 0;
                SensorDistCentralRear = (int)value[19]; SensorDistSideRear = (int)value[20];
                RearDynamicCentralZone = value[21]; RearDynamicSideZone = value[22]; RearStaticCentralZone = value[23]; RearStaticSideZone = value[24];
                RearHazardS1Zone = value[25]; RearHazardS2Zone = value[26]; RearHazardS3Zone = value[27]; RearHazardS4Zone = value[28];
                RearBlindS1Zone = value[29]; RearBlindS2Zone = value[30]; RearBlindS3Zone = value[31]; RearBlindS4Zone = value[32];
                RearHazardTBS1Zone = value[33]; RearHazardTBS2Zone = value[34]; RearHazardTBS3Zone = value[35]; RearHazardTBS4Zone = value[36];
                RearBlindS2S1Zone = value[37]; RearBlindS3S2Zone = value[38]; RearBlindS4S3Zone = value[39];
            }
        }
    }
}
