/*
 * Contracts for stored records with audit timestamps, a deletion flag and in-place updating from
 * another record; the generic form adds a typed Id.
 */
using System;

namespace Cyvatra.Libraries.CSharp.Abstractions.Db
{
    public interface IDataType : ICloneable
    {
        DateTime CreatedAt { get; set; }
        DateTime UpdatedAt { get; set; }
        bool Deleted { get; set; }

        void UpdateData(IDataType update);

    }
    public interface IDataType<TId> : IDataType, ICloneable
    {
        TId Id { get; set; }
    }
}
