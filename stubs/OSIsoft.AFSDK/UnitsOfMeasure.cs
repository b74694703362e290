// Stand-in for the OSIsoft AF SDK (OSIsoft.AFSDK.dll), not served by any registry: units of measure.
// Each unit of a class is its canonical unit times a factor plus an offset; conversion goes through
// the canonical unit.
using System;
using System.Collections.Generic;

namespace OSIsoft.AF.UnitsOfMeasure
{
    public class UOMClass
    {
        public UOMClass(string name)
        {
            Name = name;
            UOMs = new UOMs(this);
        }

        public string Name { get; }

        public UOMs UOMs { get; }

        public override string ToString() => Name;
    }

    public class UOMs : List<UOM>
    {
        private readonly UOMClass uomClass;

        internal UOMs(UOMClass uomClass)
        {
            this.uomClass = uomClass;
        }

        // value in the canonical unit = value in this unit * factor + offset
        public UOM Add(string name, string abbreviation, double factor = 1, double offset = 0)
        {
            var uom = new UOM(uomClass, name, abbreviation, factor, offset);
            Add(uom);
            return uom;
        }
    }

    public class UOM
    {
        private readonly double factor;
        private readonly double offset;

        internal UOM(UOMClass uomClass, string name, string abbreviation, double factor, double offset)
        {
            Class = uomClass;
            Name = name;
            Abbreviation = abbreviation;
            this.factor = factor;
            this.offset = offset;
        }

        public UOMClass Class { get; }

        public string Name { get; }

        public string Abbreviation { get; }

        public double Convert(double value, UOM toUOM)
        {
            if (toUOM.Class != Class)
                throw new ArgumentException($"Cannot convert {Name} to {toUOM.Name}: not the same class.");
            return (value * factor + offset - toUOM.offset) / toUOM.factor;
        }

        public override string ToString() => Abbreviation;
    }
}
