/*
 * Looks up localized strings by ID in a ResourceManager over _ZWNestingLP.dll, which sits in the
 * add-in folder. The manager is static and is built on the first lookup. Errors appear in message
 * boxes and are not thrown.
 */
using System;
using System.Resources;
using System.Reflection;
using System.Windows.Forms;

namespace ZWNesting
{
    internal class ZWNestingText
    {
        public static string Get(string ID)
        {
            ZWNestingText t = new ZWNestingText();
            return t.get(ID);
        }

        private string get(string ID)
        {
            if (resourceManager == null)
            {
                this.initResources();
            }

            try
            {
                return resourceManager.GetString(ID);
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message, "",
                                       MessageBoxButtons.OK,
                                       MessageBoxIcon.Question);
            }

            // Reached only when GetString throws, for example while resourceManager is still null
            // after a failed load. The next call retries the load. With a loaded table, an unknown
            // ID returns null instead.
            return "failed to load resource" + ID;
        }

        private void initResources()
        {
            try
            {
                Assembly resourceAssembly = Assembly.UnsafeLoadFrom(ZWNestingApp.Path() + "\\_ZWNestingLP.dll");
                resourceManager = new ResourceManager("LP.Properties.Resources", resourceAssembly);
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message, "",
                                       MessageBoxButtons.OK,
                                       MessageBoxIcon.Question);
            }
        }

        static ResourceManager resourceManager = null;
    }
}
