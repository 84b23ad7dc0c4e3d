/*
 * Exception that reports itself to the given logger when it is constructed, before any throw; each
 * constructor stores the logger and passes the new instance to ReportException.
 */
using System;
using DralaVan.Shared.Logging;

namespace DralaVan.Shared;

    public class AppNetworkError : Exception
    {
        private readonly ILogger _logger;

        public AppNetworkError(ILogger logger)
        {
            _logger = logger;
            // A null logger makes this line throw NullReferenceException instead.
            _logger.ReportException(this);
        }

        public AppNetworkError(ILogger logger, string message) : base(message)
        {
            _logger = logger;
            _logger.ReportException(this);
        }

        public AppNetworkError(ILogger logger, string message, Exception inner) : base(message, inner)
        {
            _logger = logger;
            _logger.ReportException(this);
        }
    }
