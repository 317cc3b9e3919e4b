/*
 * Rewrites an attached Entry's text after each change, keeping only a whole number no greater than
 * 999999 and clearing anything else.
 */
using System;

namespace DorvoZo.Extensions
{
    public class NumericTextBehavior : Behavior<Entry>
    {
        protected override void OnAttachedTo(Entry entry)
        {
            entry.TextChanged += OnEntryTextChanged;
            base.OnAttachedTo(entry);
        }
        protected override void OnDetachingFrom(Entry entry)
        {
            entry.TextChanged -= OnEntryTextChanged;
            base.OnDetachingFrom(entry);
        }

        void OnEntryTextChanged(object sender, TextChangedEventArgs args)
        {
            Entry entry = (Entry)sender;
            if (String.IsNullOrWhiteSpace(args.NewTextValue))
                return;

            int sonuc;
            // Writing Text raises this handler again with the normalized value, so "007" settles
            // as "7", while "1234567" or "12a" empties the field.
            entry.Text = int.TryParse(args.NewTextValue, out sonuc) && sonuc <= 999999 ? sonuc.ToString() : "";
            // Puts the cursor at the end of the text, so after "12" becomes "123" it sits at 3.
            entry.CursorPosition = entry.Text.Length;

        }
    }
}
