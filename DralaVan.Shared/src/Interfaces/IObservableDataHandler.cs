/*
 * Declares a receiver that takes loaded data of type T through Initialize, or an exception through
 * HandleError.
 */
using System;

namespace DralaVan.Shared.Interfaces
{
    public interface IObservableDataHandler<T>
    {
        void Initialize(T data);
        void HandleError(Exception exc);
    }
}
