#ifndef __FILENAME_H
#define __FILENAME_H

#endif