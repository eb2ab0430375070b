namespace Renrizo.Catalog.EltaNo.Helpers
{
    /// <summary>
    /// Vehicle class for ZALVERO.
    /// </summary>
    public class Vehicle
    {
        /// <summary>
        /// Gets or sets the vehicle type id.
        /// </summary>
        public string TypeId { get; set; }

        /// <summary>
        /// Gets or sets the VehicleType.
        /// </summary>
        public string VehicleType { get; set; }

        /// <summary>
        /// Gets or sets the vehicle year.
        /// </summary>
        public int Year { get; set; }

        /// <summary>
        /// Gets or sets the vehicle make id.
        /// </summary>
        public string MakeId { get; set; }

        /// <summary>
        /// Gets or sets the vehicle make.
        /// </summary>
        public string Make { get; set; }

        /// <summary>
        /// Gets or sets the vehicle model id.
        /// </summary>
        public string ModelId { get; set; }

        /// <summary>
        /// Gets or sets the vehicle model.
        /// </summary>
        public string Model { get; set; }

        /// <summary>
        /// Gets or sets the vehicle engine id.
        /// </summary>
        public string EngineId { get; set; }

        /// <summary>
        /// Gets or sets the vehicle engine.
        /// </summary>
        public string Engine { get; set; }

        /// <summary>
        /// Body
        /// </summary>
        public string Body { get; set; }

        /// <summary>
        /// Gets or sets the vehicle Brake.
        /// </summary>
        public string Brake { get; set; }

        /// <summary>
        /// Gets or sets the vehicle Drive Train.
        /// </summary>
        public string DriveType { get; set; }

        /// <summary>
        /// Gets or sets the vehicle Submodel.
        /// </summary>
        public string Submodel { get; set; }

        /// <summary>
        /// Gets or sets the vehicle Transmission.
        /// </summary>
        public string Transmission { get; set; }

        /// <summary>
        /// Gets or sets the vehicle V I N.
        /// </summary>
        public string Vin { get; set; }
    }
}
