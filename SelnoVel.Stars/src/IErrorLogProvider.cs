/*
 * Records an exception with a string naming where it arose.
 */
using System;

namespace SelnoVel.Stars
{

    public interface IErrorLogProvider
    {
        void DumpException(Exception exception, String loggedFrom);
    }
}
