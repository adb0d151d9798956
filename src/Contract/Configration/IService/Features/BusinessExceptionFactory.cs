/*
 * Implements IBusinessExceptionFactory from the import/export abstractions by returning new
 * BusinessException objects, typed as plain Exception, built either from a message alone or from a
 * message plus another exception.
 */
using Quantum.FrameWorkCore.ExceptionEx;
using Quantum.Framework.ImportExport.Abstractions.Interfaces;
using System;

namespace SCM.Contract.Configration.IService.Features
{
    public class BusinessExceptionFactory : IBusinessExceptionFactory
    {
        public Exception NewBusinessException(string msg)
        {
            return new BusinessException(msg);
        }

        public Exception NewBusinessException(string msg,Exception ex)
        {
            return new BusinessException(msg, ex);
        }
    }
    

}
