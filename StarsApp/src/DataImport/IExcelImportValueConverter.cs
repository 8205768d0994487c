/*
 * A single hook that turns one imported value into another object.
 */
using System;

namespace SelnoVel.Stars.DataImport
{
    interface IExcelImportValueConverter
    {
        object Convert(object value);
    }
}
