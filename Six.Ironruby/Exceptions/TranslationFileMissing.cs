/*
 * Empty marker exception, which Handler answers with reinstall advice.
 */
using System;

namespace Six.Ironruby.Exceptions
{
    public class TranslationFileMissing : Exception
    {
    }
}
