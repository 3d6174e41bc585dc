/*
 * Lists the UI languages; English is the only one.
 */
using Sce.PlayStation.Core;

namespace Sample01
{
    public enum UILanguage
    {
        English
    }
}
