using System.Collections.Generic;
using System.Linq;

namespace lantavik
{
    /// <summary>
    /// The shipments, all of them and split into those on their way and those delivered.
    /// </summary>
    public class ShippingDetailViewModel
    {
        public ShippingDetailViewModel()
        {
            All = ProductSamples.Shipments;
            InTransit = All.Where(shipment => shipment.Progress < 1).ToList();
            Closed = All.Where(shipment => shipment.Progress >= 1).ToList();
        }

        public List<ShipmentData> All { get; }

        public List<ShipmentData> InTransit { get; }

        public List<ShipmentData> Closed { get; }
    }
}
