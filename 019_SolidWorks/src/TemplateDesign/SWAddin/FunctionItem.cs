/*
 * Holds one function restriction entry parsed from license XML.
 */
using System;

namespace TemplateDesign.SWAddin
{
    class FunctionItem
    {
        public string FuncName;
        public FuncType Type;
        public bool Allow;
        public string Description;
    }
}
