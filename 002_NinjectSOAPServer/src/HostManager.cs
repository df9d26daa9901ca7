/*
 * Opens and closes a WCF service host through Start and Stop, printing status to the console and
 * catching open or close exceptions. The generic subclass names service type T in its messages;
 * when its own Open or Close throws, it falls back to the base method, which tries once more and
 * prints an error if that fails too.
 */
using System;
using System.ServiceModel;
using Ninject;
using Ninject.Extensions.Wcf;
namespace NinjectSOAP.Server
{
    public interface IHostManager
    {
        void Start();

        void Stop();
    }

    public interface IHostManager<T> : IHostManager
    {
    }



    public class HostManager : IHostManager
    {

        /// <summary>
        /// Protected so the generic subclass works on the same host instance that the base
        /// constructor received.
        /// </summary>
        protected ServiceHost host = null;

        public HostManager(NinjectServiceHost host)
        {
            this.host = host;
        }

        public virtual void Start()
        {

            try
            {
                // Each Start call attaches one more handler, so starting twice prints the message
                // twice.
                host.Opened += (s, e) => { Console.WriteLine("Hosted"); };
                host.Open();
            }
            catch
            {
                Console.WriteLine("Error : Host Fault");
            }

        }

        public virtual void Stop()
        {

            try
            {
                Console.WriteLine("Host Stopped");
                host.Close();
            }
            catch
            {
                Console.WriteLine("Error : Close Fault");
            }

        }

    }

    public class HostManager<T>:HostManager,IHostManager<T>
    {
        public HostManager(NinjectServiceHost<T> host)
            : base(host)
        {
            this.host = host;
        }

        public override void Start()
        {
            try
            {
                host.Opened += (s, e) => { Console.WriteLine("Service:{0} Hosted", typeof(T).Name); };
                host.Open();
            }
            catch
            {
                base.Start();
            }

        }

        public override void Stop()
        {
            try
            {
                // The handler is attached before Close so it is already in place when the host
                // raises Closed.
                host.Closed += (s, e) => { Console.WriteLine("Service:{0} Stopped", typeof(T).Name); };
                host.Close();
            }
            catch
            {
                base.Stop();
            }
        }

    }
}
