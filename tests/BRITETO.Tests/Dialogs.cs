using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;

namespace BRITETO.Tests
{
    /// <summary>
    /// Reaches a form's private members, and runs an action while closing each form or message
    /// box it opens.
    /// </summary>
    public static class Dialogs
    {
        public static T Get<T>( object owner, string name )
        {
            Type type = owner.GetType();
            FieldInfo field;
            while ( ( field = type.GetField( name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public ) ) == null ) type = type.BaseType;
            return ( T )field.GetValue( owner );
        }

        public static object Call( object owner, string name, params object[] args )
        {
            return owner.GetType().GetMethod( name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public ).Invoke( owner, args );
        }

        /// <summary>
        /// Runs action; each form it opens is handed to seen (once it has loaded) and closed.
        /// Returns the texts of the forms and message boxes it opened.
        /// </summary>
        public static List<string> Closing( Action action, Action<Form> seen = null )
        {
            Application.DoEvents();
            List<Form> before = new List<Form>();
            foreach ( Form form in Application.OpenForms ) before.Add( form );
            List<string> opened = new List<string>();
            Timer timer = new Timer { Interval = 200 };
            timer.Tick += ( sender, e ) =>
            {
                foreach ( Form form in Application.OpenForms )
                {
                    if ( before.Contains( form ) || !form.Visible ) continue;
                    before.Add( form );
                    opened.Add( form.Text + "|" + MessageText( form ) );
                    if ( seen != null ) seen( form );
                    form.Close();
                    return;
                }
            };
            timer.Start();
            try { action(); }
            finally { timer.Stop(); timer.Dispose(); }
            return opened;
        }

        private static string MessageText( Form form )
        {
            FieldInfo field = form.GetType().GetField( "msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic );
            return field == null ? "" : ( string )field.GetValue( form );
        }
    }
}
