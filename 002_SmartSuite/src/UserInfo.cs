/*
 * Plain holder for the five owner-record strings that UserInfoManager.getUserInfo fills, each
 * exposed as a get/set property with no checks.
 */
using System;

namespace SmartSuite
{
    class UserInfo
    {
        /// <summary>
        /// Null until set; getUserInfo assigns all five fields with non-null strings.
        /// </summary>
        private String name;
        private String company;
        private String address;
        private String phone;
        private String email;

        public String Name
        {
            get { return name; }
            set { name = value; }
        }

        public String Company
        {
            get { return company; }
            set { company = value; }
        }

        public String Address
        {
            get { return address; }
            set { address = value; }
        }

        public String Phone
        {
            get { return phone; }
            set { phone = value; }
        }

        public String Email
        {
            get { return email; }
            set { email = value; }
        }
    }
}
