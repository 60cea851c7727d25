/*
 * Holds a state of charge as the ratio of a charge in Ah to the nominal capacity given at
 * construction, starting at 0. It can be set directly, through the SOC string, or from a capacity
 * reading.
 */
using MelmeVo;

namespace PfxControl
{
    public class Soc
    {
        private double _NominalCapacityAh;
        private double _NowSoc;

        public Soc(double defaultCapacityAh)
        {
            _NominalCapacityAh = defaultCapacityAh;
            _NowSoc = 0;
        }

        public void SetSoc(double soc_value)
        {
            _NowSoc = soc_value;
        }

        public double GetSoc()
        {
            return _NowSoc;
        }

        public void SetNowCapa(double capacityAh_value)
        {
            _NowSoc = capacityAh_value / _NominalCapacityAh;
        }

        public void AddSoc(double MonCapacityAh)
        {
            // Each call overwrites the ratio instead of adding to it: 1.5 Ah against a 3 Ah
            // nominal gives 0.5, whatever was stored before.
            _NowSoc = MonCapacityAh / _NominalCapacityAh;
        }

        public void AddSoc(IKiValue MonCapacityAh)
        {
            _NowSoc = MonCapacityAh.ToDouble() / _NominalCapacityAh;
        }

        public string SOC
        {
            get
            {
                return _NowSoc.ToString();
            }
            set
            {
                _NowSoc = double.Parse(value);
            }
        }
    }
}
