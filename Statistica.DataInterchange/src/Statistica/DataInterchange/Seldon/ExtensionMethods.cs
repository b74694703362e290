/*
 * Picks the repeated protobuf field holding a TensorProto's values by its Dtype, giving callers
 * one untyped list for any supported type.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace Statistica.DataInterchange.Seldon
{
    static class ExtensionMethods
    {
        /// <summary>
        /// The list's element type follows Dtype, for example bool for DtBool, so callers must cast
        /// elements to match.
        /// </summary>
        public static IList GetData(this Tensorflow.TensorProto tensor)
        {
            switch (tensor.Dtype)
            {
                case Tensorflow.DataType.DtBool:
                    return tensor.BoolVal;
                case Tensorflow.DataType.DtInt32:
                // These narrower integer types are stored widened to 32-bit ints in IntVal, per
                // the TensorProto format.
                case Tensorflow.DataType.DtUint8:
                case Tensorflow.DataType.DtInt16:
                case Tensorflow.DataType.DtInt8:
                    return tensor.IntVal;
                case Tensorflow.DataType.DtDouble:
                    return tensor.DoubleVal;
                case Tensorflow.DataType.DtFloat:
                    return tensor.FloatVal;
                case Tensorflow.DataType.DtInt64:
                    return tensor.Int64Val;
                case Tensorflow.DataType.DtUint64:
                    return tensor.Uint64Val;
                case Tensorflow.DataType.DtUint32:
                    return tensor.Uint32Val;
                case Tensorflow.DataType.DtString:
                    return tensor.StringVal;

                // Any type without a case above aborts the import.
                default:
                    throw new Exception("Invalid tensor flow tensor data type while importing Sheldon protobuf data");
            }
        }
    }
}
