/*
 * Defines an installer that installation tools discover through RunInstaller; its constructor
 * attaches handlers to the after-install and after-uninstall events, and a private helper turns a
 * string into a lowercase hex MD5 digest.
 */
using System;
using System.Text;
using System.ComponentModel;

namespace InstallLib
{
    [RunInstaller(true)]
    public class Installer : System.Configuration.Install.Installer
    {
        private System.ComponentModel.IContainer components;

        public Installer()
            : base()
        {
            // Attaches both event handlers, so every instance reacts to both events.
            InitializeComponent();
        }

        private void Installer_AfterInstall(object sender, System.Configuration.Install.InstallEventArgs e)
        {
            try
            {
            }
            catch (Exception ex)
            {
            }
        }

        private void Installer_AfterUninstall(object sender, System.Configuration.Install.InstallEventArgs e)
        {
            try
            {
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Gera MD5 mas sem uso efetivo
        /// </summary>
        private string GetMD5(string value)
        {
            try
            {
                byte[] b = System.Text.Encoding.UTF8.GetBytes(value);
                System.Security.Cryptography.MD5 md5 = new System.Security.Cryptography.MD5CryptoServiceProvider();
                byte[] r = md5.ComputeHash(b);
                string s = "";
                // Each of the 16 hash bytes becomes two lowercase hex digits, giving a
                // 32-character string.
                for (int i = 0; i < r.Length; i++)
                {
                    s += r[i].ToString("x2");
                }
                return s.ToLower();
            }
            catch
            {
                // On any failure, such as a null value making GetBytes throw, this returns a
                // random 32-hex-digit GUID instead of a digest.
                return System.Guid.NewGuid().ToString("N");
            }
        }

        protected override void Dispose(bool disposing)
        {
            // Disposes the container only when called with disposing true and the container
            // exists.
            if (disposing && components != null) 
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            AfterInstall += new System.Configuration.Install.InstallEventHandler(Installer_AfterInstall);
            AfterUninstall += new System.Configuration.Install.InstallEventHandler(Installer_AfterUninstall);
        }
    }
}
