using System;
using Quartz;
using Quartz.Impl;
using System.Threading.Tasks;
using System.IO;
using WindowsFormsApp1;
using System.Net.Mail;

namespace testQuartz
{
    class TimeJob
    {
        private static IScheduler scheduler;
        public static bool init(int type, int minute, int hour, int day, int weekday, int month, int year)
        {
            try
            {
                // Any running scheduler is shut down first, so each call replaces the previous job
                // instead of adding a second one with the same identity.
                release();
                ISchedulerFactory sf = new StdSchedulerFactory();
                if (scheduler == null)
                    scheduler = sf.GetScheduler().Result;
                scheduler.Start().Wait();
                IJobDetail job = JobBuilder.Create<EmailJob>().WithIdentity("Ipjob", "Ipjobs").Build();
                ITrigger trigger = null;
                if (type == 0)
                {
                    // The leading "0" fixes the seconds field, so with minute 30 and hour 8 the
                    // string starts "0 30 8" and fires at the start of that minute. Day of week is
                    // "?": Quartz refuses a cron that sets both day of month and day of week.
                    string timestr = "0 " + minute + " " + hour + " " + day + " " + month + " ? " + year;
                    trigger = TriggerBuilder.Create().WithIdentity("Iptrigger", "Ipjobs").WithCronSchedule(timestr).Build();
                }      
                scheduler.ScheduleJob(job, trigger).Wait();
            }
            catch (Exception)
            {
                // Any failure while starting, building or scheduling, a trigger that was never
                // built (type other than 0) included, is reported only as false.
                return false;
            }
            return true;
        }
        public static void release()
        {
            if (scheduler != null && !scheduler.IsShutdown)
            {
                // Passing true waits for running jobs to finish before returning; clearing the
                // field lets init build a new scheduler.
                scheduler.Shutdown(true).Wait();
                scheduler = null;
            }
        }
        public class EmailJob : IJob
        {
            public async Task Execute(IJobExecutionContext context, int type, string weekday, int hour, int minute)
            {
                await Task.Run(() =>
                {
                });
            }

            /// <summary>
            /// Quartz calls only this interface method, which completes immediately.
            /// </summary>
            Task IJob.Execute(IJobExecutionContext context)
            {
                return Task.FromResult(0);
            }
        }
    }
}
