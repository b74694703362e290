/*
 * Orders profiles by where their associated unit operation stands in a supplied map from unit-op
 * ID to index. Each comparison looks up both profiles in the ObjectManager and resolves their unit
 * operations through Support.
 */
using System;
using System.Reflection;
using TalreRix;

namespace ProcessDataExplorer
{
    using System.Collections.Generic;
    using Helpers;
    using Model;

    internal class ProfileComparerByUnitOp : IComparer<Profile>
    {
        private readonly Dictionary<int, int> _unit_op_to_order_index;
        private readonly ObjectManager _om;

        public ProfileComparerByUnitOp(ObjectManager om, Dictionary<int, int> unit_op_to_order_index)
        {
            _om = om;
            _unit_op_to_order_index = unit_op_to_order_index;
        }

        public int Compare(Profile p1, Profile p2)
        {
            object com_profile_1 = _om.Profiles.get_ItemByID(p1.Id);
            object com_profile_2 = _om.Profiles.get_ItemByID(p2.Id);

            var unit_op_1 = Support.GetAssociatedUnitOp(_om, com_profile_1);
            var unit_op_2 = Support.GetAssociatedUnitOp(_om, com_profile_2);

            int result = 0;
            try
            {
                // A missing key throws KeyNotFoundException, which is handled below instead of
                // being checked up front.
                int index1 = _unit_op_to_order_index[unit_op_1.ID];
                int index2 = _unit_op_to_order_index[unit_op_2.ID];

                // Example: indexes 2 and 5 give -3, so p1 sorts earlier.
                result = index1 - index2;
            }
            catch (KeyNotFoundException)
            {
                // one of the items is not in list; mapped items sort before unmapped ones
                bool in1 = _unit_op_to_order_index.ContainsKey(unit_op_1.ID);
                bool in2 = _unit_op_to_order_index.ContainsKey(unit_op_2.ID);
                if (in1 != in2)
                {
                    return in1 ? -1 : 1;
                }
                // Name is read by late binding on the COM profile objects.
                var name1 = (string)com_profile_1.GetType().InvokeMember("Name", BindingFlags.GetProperty, null, com_profile_1, null);
                var name2 = (string)com_profile_2.GetType().InvokeMember("Name", BindingFlags.GetProperty, null, com_profile_2, null);
                // Falls back to name order when both units are missing from the map, so such pairs
                // are still ordered consistently.
                result = name1.CompareTo(name2);
            }
            return result;
        }
    }
}
